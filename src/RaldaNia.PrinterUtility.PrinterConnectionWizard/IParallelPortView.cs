/*
 * Declares the parallel port view: the presenter fills in the available port names, receives the
 * chosen port through a subscribed handler, shows a configuration by port name and shows message
 * boxes.
 */
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void ParallelPortConfiguredEventHandler(string port);

    internal interface IParallelPortView
    {
        Control View
        {
            get;
        }

        void AddAvailablePorts(string[] ports);

        void SubscribeParallelPortConfiguredEvent(ParallelPortConfiguredEventHandler handler);

        void DisplayConfiguration(string port);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
