/*
 * Declares the factory that builds the wizard's panes, views and presenters. Each port type has a
 * method that creates its view and a method that creates its presenter from that view and the
 * shared IPrinterConnection, so a view must exist before its presenter can be made. The presenter
 * methods return nothing, so the caller keeps no reference to the presenter it asked for.
 */
using System;
using System.Windows.Forms;
using RaldaNia.Helpers.WizardControl;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal interface IInternalFactory
    {
        IWizardPane New_PrinterModelPane(Boolean presentHelp, Boolean allowCancellation, IPrinterConnection printerConnection);
        IPrinterModelView New_PrinterModelView();
        void New_PrinterModelPresenter(IPrinterModelView view, IPrinterConnection printerConnection);

        /// <summary>
        /// Unlike New_PrinterModelPane, this takes the previous pane, which links it to the step
        /// before it.
        /// </summary>
        IWizardPane New_InterfaceTypePane(Boolean presentHelp, Boolean allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection);
        IInterfaceTypeView New_InterfaceTypeView();
        void New_InterfaceTypePresenter(IInterfaceTypeView view, IPrinterConnection printerConnection);

        IParallelPortView New_ParallelPortView();
        void New_ParallelPortPresenter(IParallelPortView view, IPrinterConnection printerConnection);

        ISerialPortView New_SerialPortView();
        void New_SerialPortPresenter(ISerialPortView view, IPrinterConnection printerConnection);

        INetworkPortView New_NetworkPortView();
        void New_NetworkPortPresenter(INetworkPortView view, IPrinterConnection printerConnection);

        /// <summary>
        /// The temporary IP address input is built from a mode flag and a message rather than the
        /// printer connection, and its presenter gets a parent window instead.
        /// </summary>
        ITemporaryIPAddressInput New_TemporaryIPAddressInput(Boolean isExtensionMode, String extensionMessage);
        void New_TemporaryIPAddressInputPresenter(IWin32Window parent, ITemporaryIPAddressInput view);

        IUSBPortView New_USBPortView();
        void New_USBPortPresenter(IUSBPortView view, IPrinterConnection printerConnection);
    }
}
