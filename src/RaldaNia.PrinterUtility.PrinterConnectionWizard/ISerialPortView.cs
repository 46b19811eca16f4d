/*
 * Declares the serial port view: the presenter fills one option list for each setting (port, baud
 * rate, parity, data bits, stop bits and flow control), and the view hands back all six choices
 * together.
 */
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// All six settings arrive as text, so a baud rate comes in as "9600" rather than a number.
    /// DisplayConfiguration takes the settings in the same order.
    /// </summary>
    internal delegate void SerialPortConfiguredEventHandler(string port, string baudRate, string parity, string dataBits, string stopBits, string flowControl);

    internal interface ISerialPortView
    {
        Control View
        {
            get;
        }

        void AddAvailablePorts(string[] ports);

        void AddAvailableBaudRates(string[] baudRates);

        void AddAvailableParityModes(string[] parityModes);

        void AddAvailableDataBitCounts(string[] dataBitCounts);

        void AddAvailableStopBitCounts(string[] stopBitModes);

        void AddAvailableFlowControlModes(string[] flowControls);

        void SubscribeSerialPortConfiguredEvent(SerialPortConfiguredEventHandler handler);

        void DisplayConfiguration(string port, string baudRate, string parity, string dataBits, string stopBits, string flowControl);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
