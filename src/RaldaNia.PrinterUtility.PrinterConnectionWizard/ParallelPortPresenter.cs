/*
 * Fills the view with three fixed parallel port names and preselects the connection's port if it
 * is one of them, or else the first. The choice is written back to the shared IPrinterConnection,
 * and later choices arrive through the subscribed event and are stored the same way.
 */
using System;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Offers the parallel ports LPT1 to LPT3; the chosen one becomes the PortName.
    /// </summary>
    internal class ParallelPortPresenter
    {
        IPrinterConnection printerConnection;

        public ParallelPortPresenter(IParallelPortView view, IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;
            string[] ports = { "LPT1", "LPT2", "LPT3" };
            view.AddAvailablePorts(ports);
            view.SubscribeParallelPortConfiguredEvent(WhenParallelPortConfigured);
            // For example, a stored PortName of "COM1" is not in the list, so "LPT1" is shown and
            // stored instead.
            string port = Array.IndexOf(ports, printerConnection.PortName) >= 0 ? printerConnection.PortName : ports[0];
            view.DisplayConfiguration(port);
            // Called directly because the view keeps DisplayConfiguration's own selection from
            // raising the event, and without this the connection could keep a port name that is
            // not in the list.
            WhenParallelPortConfigured(port);
        }

        void WhenParallelPortConfigured(string port)
        {
            printerConnection.PortName = port;
            // Parallel ports take no settings, so any settings string left from a serial choice is
            // cleared.
            printerConnection.PortSettings = "";
        }
    }
}
