/*
 * Fills the serial port view with the machine's COM ports and fixed lists of line settings, then
 * shows and stores either the connection's existing settings or defaults. Existing settings are
 * read back by splitting the PortSettings string into name=value pairs. New choices from the view
 * are turned back into that string by MakePortSettings and written with the port name to the
 * shared IPrinterConnection. When no ports are found, the user is told, the port name is cleared
 * and nothing is displayed.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Sets PortName and a PortSettings string in the format PrinterUtilityFn's IPrinterConnection documents, e.g.
    /// "Baud=9600 bps,Parity=None,Data Bits=8,Stop Bit=1,Character Type=ASCII (ANK) Extend,Output Protocol=None,Return Protocol=XON/XOFF";
    /// the flow control is written as the Return Protocol.
    /// </summary>
    internal class SerialPortPresenter
    {
        /// <summary>
        /// Items offered in each list; a chosen string is copied into PortSettings unchanged.
        /// </summary>
        internal static readonly string[] BaudRates = { "4800", "9600", "19200", "38400", "57600", "115200" };
        internal static readonly string[] ParityModes = { "None", "Odd", "Even" };
        internal static readonly string[] DataBitCounts = { "7", "8" };
        internal static readonly string[] StopBitCounts = { "1", "2" };
        internal static readonly string[] FlowControlModes = { "None", "XON/XOFF", "Hardware" };

        IPrinterConnection printerConnection;

        public SerialPortPresenter(ISerialPortView view, IPrinterConnection printerConnection)
        {
            this.printerConnection = printerConnection;
            // The ports present when the presenter is built; the list is not refreshed later.
            string[] ports = SerialPort.GetPortNames();
            view.AddAvailablePorts(ports);
            view.AddAvailableBaudRates(BaudRates);
            view.AddAvailableParityModes(ParityModes);
            view.AddAvailableDataBitCounts(DataBitCounts);
            view.AddAvailableStopBitCounts(StopBitCounts);
            view.AddAvailableFlowControlModes(FlowControlModes);
            view.SubscribeSerialPortConfiguredEvent(WhenSerialPortConfigured);
            if (ports.Length == 0)
            {
                view.ShowMessageBox(Properties.Resources.String_NoSerialPorts, Properties.Resources.String_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // PortSettings is left as it was, and with an empty port list the view never
                // reports a configuration.
                printerConnection.PortName = "";
                return;
            }
            // The connection's own settings are shown when it already names one of these ports;
            // otherwise the first port with 9600 bps, no parity, 8 data bits, 1 stop bit, no flow control.
            string[] values = { ports[0], "9600", "None", "8", "1", "None" };
            // Stored settings are parsed only when the stored port still exists; for a port that
            // has disappeared, every value falls back to the defaults.
            if (Array.IndexOf(ports, printerConnection.PortName) >= 0 && printerConnection.PortSettings != null)
            {
                values[0] = printerConnection.PortName;
                foreach (string setting in printerConnection.PortSettings.Split(','))
                {
                    string[] pair = setting.Split('=');
                    // The key's position plus one is its slot in values, since values[0] holds the
                    // port; "Parity=Odd" gives index 1, so values[2] becomes "Odd". Keys such as
                    // "Character Type" give -1 and are ignored.
                    int index = Array.IndexOf(new string[] { "Baud", "Parity", "Data Bits", "Stop Bit", "Return Protocol" }, pair[0]);
                    // Items without exactly one '=' are skipped, and so is any value that itself
                    // contains '='.
                    if (index >= 0 && pair.Length == 2)
                    {
                        // Strips the unit that MakePortSettings appends, so "Baud=19200 bps"
                        // yields "19200"; other values pass through as written.
                        values[index + 1] = pair[1].Replace(" bps", "");
                    }
                }
            }
            view.DisplayConfiguration(values[0], values[1], values[2], values[3], values[4], values[5]);
            // Stored directly because the view does not report the display it was just given. This
            // also rewrites PortSettings in the full format, replacing whatever Character Type and
            // Output Protocol were stored with the fixed ones.
            WhenSerialPortConfigured(values[0], values[1], values[2], values[3], values[4], values[5]);
        }

        /// <summary>
        /// Values are inserted without checks; only the baud rate gets the " bps" suffix, which the
        /// constructor strips again when parsing.
        /// </summary>
        internal static string MakePortSettings(string baudRate, string parity, string dataBits, string stopBits, string flowControl)
        {
            return "Baud=" + baudRate + " bps,Parity=" + parity + ",Data Bits=" + dataBits + ",Stop Bit=" + stopBits
                + ",Character Type=ASCII (ANK) Extend,Output Protocol=None,Return Protocol=" + flowControl;
        }

        /// <summary>
        /// Every reported change replaces both the port name and the whole settings string.
        /// </summary>
        void WhenSerialPortConfigured(string port, string baudRate, string parity, string dataBits, string stopBits, string flowControl)
        {
            printerConnection.PortName = port;
            printerConnection.PortSettings = MakePortSettings(baudRate, parity, dataBits, stopBits, flowControl);
        }
    }
}
