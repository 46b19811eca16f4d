/*
 * Hosts the network step's controls and turns their events into the five presenter events, passing
 * an address as its four byte fields. Changes the presenter makes through DisplayAddress and
 * PopulatePrinterList are marked with updatingDisplay, so they do not come back as typed addresses
 * or chosen printers. SelectPrinter is not marked: after a successful search its selection raises
 * the printer selected event, and the presenter then shows and stores that address.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal partial class NetworkPortView : UserControl, INetworkPortView
    {
        event NetworkPortAddressChangedEventHandler addressChangedEvent;
        event NetworkPortSearchRequestedEventHandler searchRequestedEvent;
        event NetworkPortPrinterSelectedEventHandler printerSelectedEvent;
        event NetworkPortNotFoundHelpRequestedEventHandler notFoundHelpRequestedEvent;
        event NetworkPortSetPrinterIPAddressEventHandler setPrinterIPAddressEvent;
        /// <summary>
        /// Set only around changes made by the presenter; the control handlers check it and raise
        /// nothing while it is true.
        /// </summary>
        bool updatingDisplay;

        public NetworkPortView()
        {
            InitializeComponent();
        }

        Control INetworkPortView.View
        {
            get { return this; }
        }

        void INetworkPortView.SubscribeNetworkPortAddressChangedEvent(NetworkPortAddressChangedEventHandler handler)
        {
            addressChangedEvent += handler;
        }

        void INetworkPortView.SubscribeNetworkPortSearchRequestedEvent(NetworkPortSearchRequestedEventHandler handler)
        {
            searchRequestedEvent += handler;
        }

        void INetworkPortView.SubscribeNetworkPortPrinterSelectedEvent(NetworkPortPrinterSelectedEventHandler handler)
        {
            printerSelectedEvent += handler;
        }

        void INetworkPortView.SubscribeNetworkPortNotFoundHelpRequestedEvent(NetworkPortNotFoundHelpRequestedEventHandler handler)
        {
            notFoundHelpRequestedEvent += handler;
        }

        void INetworkPortView.SubscribeNetworkPortSetPrinterIPAddress(NetworkPortSetPrinterIPAddressEventHandler handler)
        {
            setPrinterIPAddressEvent += handler;
        }

        void INetworkPortView.DisplayAddress(byte addressField1, byte addressField2, byte addressField3, byte addressField4)
        {
            updatingDisplay = true;
            ipAddressInputBox_Address.IPAddress = new System.Net.IPAddress(new byte[] { addressField1, addressField2, addressField3, addressField4 });
            updatingDisplay = false;
        }

        void INetworkPortView.PopulatePrinterList(string[] printers)
        {
            updatingDisplay = true;
            listBox_Printers.Items.Clear();
            listBox_Printers.Items.AddRange(printers);
            updatingDisplay = false;
        }

        void INetworkPortView.SelectPrinter(string printer)
        {
            // The item must equal one already listed; selecting it raises SelectedIndexChanged,
            // which reports the printer to the presenter.
            listBox_Printers.SelectedItem = printer;
        }

        DialogResult INetworkPortView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Passing this as owner keeps the box in front of the form that holds the view.
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        Boolean INetworkPortView.ButtonSetIPAddressEnabled
        {
            get { return button_SetIPAddress.Enabled; }
            set { button_SetIPAddress.Enabled = value; }
        }

        private void ipAddressInputBox_Address_IPAddressChanged(object sender, System.Net.IPAddress ipAddress)
        {
            // The four bytes of an IPv4 address become the four fields handed to the presenter.
            byte[] b = ipAddress.GetAddressBytes();
            if (!updatingDisplay && addressChangedEvent != null)
            {
                addressChangedEvent(b[0], b[1], b[2], b[3]);
            }
        }

        private void button_Search_Click(object sender, EventArgs e)
        {
            if (searchRequestedEvent != null)
            {
                searchRequestedEvent();
            }
        }

        private void listBox_Printers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, as after the list is cleared, is not reported.
            if (!updatingDisplay && listBox_Printers.SelectedItem != null && printerSelectedEvent != null)
            {
                printerSelectedEvent((string)listBox_Printers.SelectedItem);
            }
        }

        private void linkLabel_NotFoundHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (notFoundHelpRequestedEvent != null)
            {
                notFoundHelpRequestedEvent();
            }
        }

        private void button_SetIPAddress_Click(object sender, EventArgs e)
        {
            // The address currently in the box is sent; the presenter enables this button only
            // while that address is not 0.0.0.0.
            byte[] b = ipAddressInputBox_Address.IPAddress.GetAddressBytes();
            if (setPrinterIPAddressEvent != null)
            {
                setPrinterIPAddressEvent(b[0], b[1], b[2], b[3]);
            }
        }
    }
}
