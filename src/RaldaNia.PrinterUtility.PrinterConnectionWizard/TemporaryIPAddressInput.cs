/*
 * Shows a modal dialog that collects a hardware address and an IP address, and turns its three
 * buttons into parameterless events that a presenter subscribes to through the interface. The
 * presenter must subscribe before calling Show, since ShowDialog blocks until the dialog ends.
 * While the dialog is open, the presenter reads the two addresses back through the interface
 * properties, and it ends the dialog with Close.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using RaldaNia.Helpers.IPAddress;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Asks for the printer's hardware address and the address it is to take. Close ends the dialog
    /// as done (OK); the Cancel button ends it as cancelled.
    /// </summary>
    internal partial class TemporaryIPAddressInput : Form, ITemporaryIPAddressInput
    {
        event AssignTemporaryIPAddressRequestedEventHandler assignRequestedEvent;
        event CancelTemporaryIPAddressAssignmentRequestedEventHandler cancelRequestedEvent;
        event RetryTemporaryIPAddressAssignmentRequestedEventHandler retryRequestedEvent;

        public TemporaryIPAddressInput(bool isExtensionMode, string extensionMessage)
        {
            InitializeComponent();
            // The message label is visible only in extension mode, but its text is set either way.
            label_ExtensionMessage.Visible = isExtensionMode;
            label_ExtensionMessage.Text = extensionMessage;
        }

        void ITemporaryIPAddressInput.SubscribeAssignTemporaryIPAddressRequestedEvent(AssignTemporaryIPAddressRequestedEventHandler handler)
        {
            assignRequestedEvent += handler;
        }

        void ITemporaryIPAddressInput.SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(CancelTemporaryIPAddressAssignmentRequestedEventHandler handler)
        {
            cancelRequestedEvent += handler;
        }

        void ITemporaryIPAddressInput.SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(RetryTemporaryIPAddressAssignmentRequestedEventHandler handler)
        {
            retryRequestedEvent += handler;
        }

        void ITemporaryIPAddressInput.Show(IWin32Window parent)
        {
            // ShowDialog blocks the caller until DialogResult is set or the window closes.
            ShowDialog(parent);
        }

        void ITemporaryIPAddressInput.Close()
        {
            // Setting DialogResult on a modal form ends its ShowDialog loop.
            DialogResult = DialogResult.OK;
        }

        IWin32Window ITemporaryIPAddressInput.Window
        {
            get { return this; }
        }

        PhysicalAddress ITemporaryIPAddressInput.PhysicalAddress
        {
            // Colons become hyphens before parsing, so "00:11:22:33:44:55" is passed on as
            // "00-11-22-33-44-55". The presenter treats any exception thrown here as an invalid
            // entry.
            get { return AddressConverter.ParsePhysicalAddress(textBox_PhysicalAddress.Text.Trim().Replace(':', '-')); }
        }

        IPAddress ITemporaryIPAddressInput.IPAddress
        {
            get { return ipAddressInputBox_Address.IPAddress; }
        }

        DialogResult ITemporaryIPAddressInput.dialogResult
        {
            get { return DialogResult; }
        }

        DialogResult ITemporaryIPAddressInput.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        private void button_Assign_Click(object sender, EventArgs e)
        {
            if (assignRequestedEvent != null)
            {
                assignRequestedEvent();
            }
            // Retry is enabled after the first Assign click, whether or not that assignment
            // succeeded.
            button_Retry.Enabled = true;
        }

        private void button_Retry_Click(object sender, EventArgs e)
        {
            if (retryRequestedEvent != null)
            {
                retryRequestedEvent();
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Esc also reaches this handler, through CancelButton. The dialog still ends as
            // cancelled through the button's DialogResult.
            if (cancelRequestedEvent != null)
            {
                cancelRequestedEvent();
            }
        }
    }
}
