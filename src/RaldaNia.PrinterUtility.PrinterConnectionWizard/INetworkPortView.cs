/*
 * Declares the network port view that its presenter drives. The view raises address change,
 * search, printer selection, help and set IP address requests through Subscribe methods. The
 * presenter answers by showing an address, filling and selecting from a printer list, showing
 * message boxes and enabling or disabling the set IP address button.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void NetworkPortAddressChangedEventHandler(byte addressField1, byte addressField2, byte addressField3, byte addressField4);

    internal delegate void NetworkPortSearchRequestedEventHandler();

    internal delegate void NetworkPortPrinterSelectedEventHandler(string identifier);

    internal delegate void NetworkPortNotFoundHelpRequestedEventHandler();

    internal delegate void NetworkPortSetPrinterIPAddressEventHandler(byte addressField1, byte addressField2, byte addressField3, byte addressField4);

    internal interface INetworkPortView
    {
        Control View
        {
            get;
        }

        void SubscribeNetworkPortAddressChangedEvent(NetworkPortAddressChangedEventHandler handler);

        void SubscribeNetworkPortSearchRequestedEvent(NetworkPortSearchRequestedEventHandler handler);

        void SubscribeNetworkPortPrinterSelectedEvent(NetworkPortPrinterSelectedEventHandler handler);

        void SubscribeNetworkPortNotFoundHelpRequestedEvent(NetworkPortNotFoundHelpRequestedEventHandler handler);

        /// <summary>
        /// This Subscribe method has no Event suffix in its name, unlike the others, though it
        /// takes the matching handler type.
        /// </summary>
        void SubscribeNetworkPortSetPrinterIPAddress(NetworkPortSetPrinterIPAddressEventHandler handler);

        void DisplayAddress(byte addressField1, byte addressField2, byte addressField3, byte addressField4);

        void PopulatePrinterList(string[] printers);

        void SelectPrinter(string printer);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        /// <summary>
        /// It has both a getter and a setter, so the presenter can read the button's enabled state
        /// as well as change it.
        /// </summary>
        Boolean ButtonSetIPAddressEnabled
        {
            get;
            set;
        }
    }
}
