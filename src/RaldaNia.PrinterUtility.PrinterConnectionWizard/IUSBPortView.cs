/*
 * Declares the USB port view, which can show a list of available ports and an explanation that
 * there are none, each switched on or off separately by the presenter. The view requests a port
 * refresh and reports the chosen port through subscribed handlers.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void USBPortRefreshPortsRequestedEventHandler();

    internal delegate void USBPortSelectedEventHandler(string port);

    internal interface IUSBPortView
    {
        Control View
        {
            get;
        }

        /// <summary>
        /// This flag is independent of ShowNoPortsExplanation, so the presenter must set both to
        /// keep only one visible.
        /// </summary>
        void ShowAvailablePortsList(Boolean visible);

        void ShowNoPortsExplanation(Boolean visible);

        void ListAvailablePorts(string[] availablePorts);

        void SubscribeUSBPortRefreshPortsRequestedEvent(USBPortRefreshPortsRequestedEventHandler handler);

        void SubscribeUSBPortSelectedEvent(USBPortSelectedEventHandler handler);

        void SelectPort(string port);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
