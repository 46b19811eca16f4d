/*
 * Hosts the USB port list and passes user actions to subscribers as refresh and port-selected
 * events. The updatingDisplay flag is set around the presenter's own changes to the list, so
 * SelectedIndexChanged does not echo those changes back as user selections.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal partial class USBPortView : UserControl, IUSBPortView
    {
        event USBPortRefreshPortsRequestedEventHandler refreshPortsRequestedEvent;
        event USBPortSelectedEventHandler portSelectedEvent;
        /// <summary>
        /// True only while ListAvailablePorts or SelectPort is changing the list box.
        /// </summary>
        bool updatingDisplay;

        public USBPortView()
        {
            InitializeComponent();
        }

        Control IUSBPortView.View
        {
            get { return this; }
        }

        void IUSBPortView.ShowAvailablePortsList(Boolean visible)
        {
            listBox_Ports.Visible = visible;
        }

        void IUSBPortView.ShowNoPortsExplanation(Boolean visible)
        {
            label_NoPorts.Visible = visible;
        }

        void IUSBPortView.ListAvailablePorts(string[] availablePorts)
        {
            updatingDisplay = true;
            // Any SelectedIndexChanged raised while the list is cleared and refilled is dropped by
            // the handler, because the flag is set.
            listBox_Ports.Items.Clear();
            listBox_Ports.Items.AddRange(availablePorts);
            updatingDisplay = false;
        }

        void IUSBPortView.SubscribeUSBPortRefreshPortsRequestedEvent(USBPortRefreshPortsRequestedEventHandler handler)
        {
            refreshPortsRequestedEvent += handler;
        }

        void IUSBPortView.SubscribeUSBPortSelectedEvent(USBPortSelectedEventHandler handler)
        {
            portSelectedEvent += handler;
        }

        void IUSBPortView.SelectPort(string port)
        {
            updatingDisplay = true;
            listBox_Ports.SelectedItem = port;
            updatingDisplay = false;
        }

        DialogResult IUSBPortView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        private void listBox_Ports_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change reaches subscribers only outside presenter updates, only when an item is
            // selected, and only when at least one handler is subscribed. The cast to string holds
            // because only strings are added to the list.
            if (!updatingDisplay && listBox_Ports.SelectedItem != null && portSelectedEvent != null)
            {
                portSelectedEvent((string)listBox_Ports.SelectedItem);
            }
        }

        private void button_Refresh_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing.
            if (refreshPortsRequestedEvent != null)
            {
                refreshPortsRequestedEvent();
            }
        }
    }
}
