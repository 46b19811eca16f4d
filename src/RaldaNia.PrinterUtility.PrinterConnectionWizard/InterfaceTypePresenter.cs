/*
 * Runs the interface type step. It lists four types with pictures in matching order, writes the
 * user's choice into the connection's InterfaceType, and swaps in a port view whose own presenter
 * then sets the port. The static IsOffered check is shared with the pane, which uses it to decide
 * whether Next is available.
 */
using System.Drawing;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Offers Serial, Parallel, USB and Ethernet; the chosen type sets the connection's
    /// InterfaceType and shows that type's port view.
    /// </summary>
    internal class InterfaceTypePresenter
    {
        IInterfaceTypeView view;
        IPrinterConnection printerConnection;

        public InterfaceTypePresenter(IInterfaceTypeView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerConnection = printerConnection;
            view.SubscribeInterfaceTypeSelectedEvent(WhenInterfaceTypeSelected);
            view.DisplaySelectableInterfaceTypes(
                new string[] { InterfaceTypeEnumMapper.DISPLAY_SERIAL, InterfaceTypeEnumMapper.DISPLAY_PARALLEL, InterfaceTypeEnumMapper.DISPLAY_USB, InterfaceTypeEnumMapper.DISPLAY_ETHERNET },
                new Bitmap[] { Properties.Resources.Image_Serial, Properties.Resources.Image_Parallel, Properties.Resources.Image_USB, Properties.Resources.Image_Ethernet });
            // A type already on the connection is shown selected with its port view, so returning
            // to this step keeps the earlier choice; any other type leaves nothing selected and
            // the panel empty.
            InterfaceType type = printerConnection.InterfaceType;
            if (IsOffered(type))
            {
                view.DisplaySelectedInterfaceType(InterfaceTypeEnumMapper.MapDisplayValue(type), NewPortView(type));
            }
        }

        /// <summary>
        /// The types this presenter offers; the interface type pane's Next waits for one of them.
        /// </summary>
        internal static bool IsOffered(InterfaceType type)
        {
            return type == InterfaceType.Serial || type == InterfaceType.Parallel || type == InterfaceType.USB || type == InterfaceType.Ethernet;
        }

        void WhenInterfaceTypeSelected(string name)
        {
            InterfaceType type = InterfaceTypeEnumMapper.MapValue(name);
            printerConnection.InterfaceType = type;
            // The type is stored before the port view is built, so the port presenter starts
            // against the new type.
            view.DisplaySelectedInterfaceType(name, NewPortView(type));
        }

        /// <summary>
        /// The port presenter sets the port of the new type on the connection as it starts.
        /// </summary>
        Control NewPortView(InterfaceType type)
        {
            switch (type)
            {
                case InterfaceType.Serial:
                    ISerialPortView serial = InternalFactory.I.New_SerialPortView();
                    InternalFactory.I.New_SerialPortPresenter(serial, printerConnection);
                    return serial.View;
                case InterfaceType.Parallel:
                    IParallelPortView parallel = InternalFactory.I.New_ParallelPortView();
                    InternalFactory.I.New_ParallelPortPresenter(parallel, printerConnection);
                    return parallel.View;
                case InterfaceType.USB:
                    IUSBPortView usb = InternalFactory.I.New_USBPortView();
                    InternalFactory.I.New_USBPortPresenter(usb, printerConnection);
                    return usb.View;
                // Ethernet is the only offered type left after the three cases above, so it gets
                // the network port view; any other type reaching here gets one too.
                default:
                    INetworkPortView network = InternalFactory.I.New_NetworkPortView();
                    InternalFactory.I.New_NetworkPortPresenter(network, printerConnection);
                    return network.View;
            }
        }
    }
}
