using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using RaldaNia.Helpers.IPAddress;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Gives a printer a temporary IP address: a static ARP entry binds the typed address to the
    /// typed hardware address, and an echo request to that address (the only traffic sent) lets the
    /// printer take it. The dialog closes once the printer answers there.
    /// </summary>
    internal class TemporaryIPAddressInputPresenter
    {
        ITemporaryIPAddressInput view;

        public TemporaryIPAddressInputPresenter(IWin32Window parent, ITemporaryIPAddressInput view)
        {
            this.view = view;
            view.SubscribeAssignTemporaryIPAddressRequestedEvent(WhenAssignRequested);
            view.SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(WhenRetryRequested);
            view.SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(WhenCancelRequested);
            view.Show(parent);
        }

        void WhenAssignRequested()
        {
            PhysicalAddress physicalAddress;
            try
            {
                physicalAddress = view.PhysicalAddress;
            }
            catch (Exception)
            {
                view.ShowMessageBox(Properties.Resources.String_InvalidMACAddress, Properties.Resources.String_Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (view.IPAddress.Equals(IPAddress.Any))
            {
                view.ShowMessageBox(Properties.Resources.String_InvalidIPAddress, Properties.Resources.String_Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Without the rights to change the ARP table the entry fails; the echo then tells
            // whether the printer already answers at the address.
            Arp("-s " + view.IPAddress + " " + AddressConverter.StringifyPhysicalAddress(physicalAddress));
            WhenRetryRequested();
        }

        void WhenRetryRequested()
        {
            IPAddress address = view.IPAddress;
            bool answered = false;
            try
            {
                using (Ping ping = new Ping())
                {
                    answered = ping.Send(address, 3000).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
            }
            if (answered)
            {
                view.ShowMessageBox(String.Format(Properties.Resources.String_IPAddressAssigned, address), Properties.Resources.String_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                view.Close();
            }
            else
            {
                view.ShowMessageBox(String.Format(Properties.Resources.String_IPAddressNotAssigned, address), Properties.Resources.String_Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// A cancelled assignment leaves no ARP entry behind.
        /// </summary>
        void WhenCancelRequested()
        {
            Arp("-d " + view.IPAddress);
        }

        static void Arp(string arguments)
        {
            try
            {
                ProcessStartInfo si = new ProcessStartInfo("arp", arguments);
                si.CreateNoWindow = true;
                si.UseShellExecute = false;
                using (Process p = Process.Start(si))
                {
                    p.WaitForExit(5000);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
