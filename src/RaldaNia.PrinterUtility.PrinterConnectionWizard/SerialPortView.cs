/*
 * WinForms control behind ISerialPortView, with six read-only drop-downs for port, baud rate,
 * parity, data bits, stop bits and flow control. The presenter fills them through the AddAvailable
 * methods, then selects values with DisplayConfiguration while updatingDisplay stops those changes
 * from being reported. All six lists share one SelectedIndexChanged handler that passes the
 * selected strings to the subscribed handler.
 */
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal partial class SerialPortView : UserControl, ISerialPortView
    {
        event SerialPortConfiguredEventHandler serialPortConfiguredEvent;
        /// <summary>
        /// True during DisplayConfiguration, so its six selections do not send six configuration
        /// reports back into the presenter.
        /// </summary>
        bool updatingDisplay;

        public SerialPortView()
        {
            InitializeComponent();
        }

        Control ISerialPortView.View
        {
            get { return this; }
        }

        void ISerialPortView.AddAvailablePorts(string[] ports)
        {
            // Each AddAvailable method appends to its list without clearing it first.
            comboBox_Port.Items.AddRange(ports);
        }

        void ISerialPortView.AddAvailableBaudRates(string[] baudRates)
        {
            comboBox_BaudRate.Items.AddRange(baudRates);
        }

        void ISerialPortView.AddAvailableParityModes(string[] parityModes)
        {
            comboBox_Parity.Items.AddRange(parityModes);
        }

        void ISerialPortView.AddAvailableDataBitCounts(string[] dataBitCounts)
        {
            comboBox_DataBits.Items.AddRange(dataBitCounts);
        }

        void ISerialPortView.AddAvailableStopBitCounts(string[] stopBitModes)
        {
            comboBox_StopBits.Items.AddRange(stopBitModes);
        }

        void ISerialPortView.AddAvailableFlowControlModes(string[] flowControls)
        {
            comboBox_FlowControl.Items.AddRange(flowControls);
        }

        void ISerialPortView.SubscribeSerialPortConfiguredEvent(SerialPortConfiguredEventHandler handler)
        {
            // Subscribed handlers are kept for the control's lifetime; there is no matching
            // unsubscribe.
            serialPortConfiguredEvent += handler;
        }

        void ISerialPortView.DisplayConfiguration(string port, string baudRate, string parity, string dataBits, string stopBits, string flowControl)
        {
            updatingDisplay = true;
            comboBox_Port.SelectedItem = port;
            comboBox_BaudRate.SelectedItem = baudRate;
            comboBox_Parity.SelectedItem = parity;
            comboBox_DataBits.SelectedItem = dataBits;
            comboBox_StopBits.SelectedItem = stopBits;
            comboBox_FlowControl.SelectedItem = flowControl;
            updatingDisplay = false;
        }

        /// <summary>
        /// Passing this control as owner shows the box over the window that holds it.
        /// </summary>
        DialogResult ISerialPortView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        /// <summary>
        /// Every change reports the whole configuration, once each list has a choice.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // When the presenter found no ports, the port list stays empty, so no change in any
            // other list is ever reported.
            if (updatingDisplay || serialPortConfiguredEvent == null || comboBox_Port.SelectedItem == null || comboBox_BaudRate.SelectedItem == null
                || comboBox_Parity.SelectedItem == null || comboBox_DataBits.SelectedItem == null || comboBox_StopBits.SelectedItem == null
                || comboBox_FlowControl.SelectedItem == null)
            {
                return;
            }
            // The casts hold because every list was filled from string arrays.
            serialPortConfiguredEvent((string)comboBox_Port.SelectedItem, (string)comboBox_BaudRate.SelectedItem, (string)comboBox_Parity.SelectedItem,
                (string)comboBox_DataBits.SelectedItem, (string)comboBox_StopBits.SelectedItem, (string)comboBox_FlowControl.SelectedItem);
        }
    }
}
