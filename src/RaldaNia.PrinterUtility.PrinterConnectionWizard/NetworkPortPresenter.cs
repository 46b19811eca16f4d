using System;
using System.Net;
using System.Windows.Forms;
using RaldaNia.IOConnection;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The port name is "TCP:a.b.c.d" for the address the user typed. Search and the temporary
    /// address send traffic to that one address only: no broadcast, no scan. Search opens that
    /// port through the port library, so it knocks where the connection will print.
    /// </summary>
    internal class NetworkPortPresenter
    {
        INetworkPortView view;
        IPrinterConnection printerConnection;
        IPAddress address = IPAddress.Any;

        public NetworkPortPresenter(INetworkPortView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerConnection = printerConnection;
            view.SubscribeNetworkPortAddressChangedEvent(WhenAddressChanged);
            view.SubscribeNetworkPortSearchRequestedEvent(WhenSearchRequested);
            view.SubscribeNetworkPortPrinterSelectedEvent(WhenPrinterSelected);
            view.SubscribeNetworkPortNotFoundHelpRequestedEvent(WhenNotFoundHelpRequested);
            view.SubscribeNetworkPortSetPrinterIPAddress(WhenSetPrinterIPAddress);
            view.ButtonSetIPAddressEnabled = false;
            IPAddress stored;
            if (printerConnection.PortName != null && printerConnection.PortName.StartsWith("TCP:")
                && IPAddress.TryParse(printerConnection.PortName.Substring(4), out stored))
            {
                ShowAddress(stored);
            }
            else
            {
                // No address is typed yet, so the connection has no port.
                printerConnection.PortName = "";
            }
        }

        void WhenAddressChanged(byte addressField1, byte addressField2, byte addressField3, byte addressField4)
        {
            address = new IPAddress(new byte[] { addressField1, addressField2, addressField3, addressField4 });
            printerConnection.PortName = "TCP:" + address;
            printerConnection.PortSettings = "";
            view.ButtonSetIPAddressEnabled = !address.Equals(IPAddress.Any);
        }

        void WhenSearchRequested()
        {
            view.PopulatePrinterList(new string[0]);
            IPort port = RaldaNia.IOConnection.Factory.I.GetPort("TCP:" + address, "", 3000);
            if (port != null)
            {
                RaldaNia.IOConnection.Factory.I.ReleasePort(port);
                view.PopulatePrinterList(new string[] { address.ToString() });
                view.SelectPrinter(address.ToString());
            }
            else
            {
                view.ShowMessageBox(String.Format(Properties.Resources.String_PrinterNotFound, address), Properties.Resources.String_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shows the address in the view and makes it the connection's.
        /// </summary>
        void ShowAddress(IPAddress shown)
        {
            byte[] b = shown.GetAddressBytes();
            view.DisplayAddress(b[0], b[1], b[2], b[3]);
            WhenAddressChanged(b[0], b[1], b[2], b[3]);
        }

        void WhenPrinterSelected(string identifier)
        {
            ShowAddress(IPAddress.Parse(identifier));
        }

        void WhenNotFoundHelpRequested()
        {
            view.ShowMessageBox(Properties.Resources.String_NotFoundHelp_Text, Properties.Resources.String_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The dialog gives the typed printer's hardware address the typed address; once the printer
        /// answers there, that address is the connection's.
        /// </summary>
        void WhenSetPrinterIPAddress(byte addressField1, byte addressField2, byte addressField3, byte addressField4)
        {
            ITemporaryIPAddressInput input = InternalFactory.I.New_TemporaryIPAddressInput(false, null);
            InternalFactory.I.New_TemporaryIPAddressInputPresenter(view.View.FindForm(), input);
            if (input.dialogResult == DialogResult.OK)
            {
                ShowAddress(input.IPAddress);
            }
        }
    }
}
