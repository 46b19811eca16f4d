/*
 * Builds the list of USB ports the user can pick for a printer connection, shows either that list
 * or a no-ports explanation, and writes the chosen port into the connection. The constructor
 * subscribes to the view's refresh and selection events, then fills the list at once. Each refresh
 * also reselects a port and resets PortSettings.
 */
using System;
using System.Collections.Generic;
using RaldaNia.Helpers.Printing;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.USBVendorClassEnumeration;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Lists "USBPRN:&lt;queue&gt;" for each spooler queue on a USB port and "USBVEN:COMn" for each
    /// vendor-class port of the connection's model. A source that fails adds no ports; with none,
    /// the connection has no port.
    /// </summary>
    internal class USBPortPresenter
    {
        IUSBPortView view;
        IPrinterConnection printerConnection;

        public USBPortPresenter(IUSBPortView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerConnection = printerConnection;
            view.SubscribeUSBPortRefreshPortsRequestedEvent(WhenRefreshPortsRequested);
            view.SubscribeUSBPortSelectedEvent(WhenUSBPortSelected);
            WhenRefreshPortsRequested();
        }

        void WhenRefreshPortsRequested()
        {
            List<string> ports = new List<string>();
            try
            {
                foreach (PRINTER_INFO_2W printer in RaldaNia.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().EnumPrinters(""))
                {
                    // pPortName can be null. The prefix test ignores case, so a port named
                    // "usb001" also counts.
                    if (printer.pPortName != null && printer.pPortName.StartsWith("USB", StringComparison.OrdinalIgnoreCase))
                    {
                        ports.Add("USBPRN:" + printer.pPrinterName);
                    }
                }
            }
            catch (Exception)
            {
            }
            try
            {
                IUSBVendorClassEnumerator enumerator = USBVendorClassEnumeration.Factory.I.New_USBVendorClassEnumerator();
                foreach (string hardwareId in PrinterModelEnumMapper.GetUSBVEN_VID_PID(printerConnection.PrinterModel))
                {
                    foreach (string port in enumerator.Enumerate(hardwareId, PrinterModelEnumMapper.GetDeviceIds(printerConnection.PrinterModel)))
                    {
                        // A vendor port found under more than one hardware ID is listed only once.
                        if (!ports.Contains("USBVEN:" + port))
                        {
                            ports.Add("USBVEN:" + port);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            view.ListAvailablePorts(ports.ToArray());
            view.ShowAvailablePortsList(ports.Count > 0);
            view.ShowNoPortsExplanation(ports.Count == 0);
            // The connection's current port is kept if it is still listed; otherwise the first
            // port is taken. With no ports the empty string is chosen, so PortName becomes empty.
            string chosen = ports.Contains(printerConnection.PortName) ? printerConnection.PortName : ports.Count > 0 ? ports[0] : "";
            view.SelectPort(chosen);
            // The handler is called directly to store the choice, because the view does not raise
            // its selection event while the list is being updated.
            WhenUSBPortSelected(chosen);
        }

        void WhenUSBPortSelected(string port)
        {
            printerConnection.PortName = port;
            printerConnection.PortSettings = "";
        }
    }
}
