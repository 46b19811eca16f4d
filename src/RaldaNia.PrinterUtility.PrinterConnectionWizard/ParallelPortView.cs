/*
 * WinForms control behind IParallelPortView: a read-only drop-down of port names that reports each
 * user choice to subscribed handlers as the port string. Selections made by DisplayConfiguration
 * are kept silent by the updatingDisplay flag, so the presenter is not called back while it sets
 * up the display.
 */
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal partial class ParallelPortView : UserControl, IParallelPortView
    {
        event ParallelPortConfiguredEventHandler parallelPortConfiguredEvent;
        /// <summary>
        /// True only while DisplayConfiguration changes the selection; the SelectedIndexChanged
        /// handler checks it and skips reporting.
        /// </summary>
        bool updatingDisplay;

        public ParallelPortView()
        {
            InitializeComponent();
        }

        Control IParallelPortView.View
        {
            get { return this; }
        }

        void IParallelPortView.AddAvailablePorts(string[] ports)
        {
            comboBox_Port.Items.AddRange(ports);
        }

        void IParallelPortView.SubscribeParallelPortConfiguredEvent(ParallelPortConfiguredEventHandler handler)
        {
            parallelPortConfiguredEvent += handler;
        }

        void IParallelPortView.DisplayConfiguration(string port)
        {
            updatingDisplay = true;
            comboBox_Port.SelectedItem = port;
            updatingDisplay = false;
        }

        DialogResult IParallelPortView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        private void comboBox_Port_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Nothing is reported when no item is selected, when no handler has subscribed, or
            // when the change came from DisplayConfiguration.
            if (!updatingDisplay && comboBox_Port.SelectedItem != null && parallelPortConfiguredEvent != null)
            {
                parallelPortConfiguredEvent((string)comboBox_Port.SelectedItem);
            }
        }
    }
}
