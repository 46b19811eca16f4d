/*
 * WinForms control behind IPrinterModelView, with a model drop-down, a description label and an
 * emulation drop-down. The presenter fills and selects them through the Display methods, which
 * raise the updatingDisplay flag so their own selection changes are not reported back. User
 * choices in either list go to the matching subscribed handler as the selected string.
 */
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal partial class PrinterModelView : UserControl, IPrinterModelView
    {
        event PrinterModelSelectedEventHandler printerModelSelectedEvent;
        event PrinterEmulationSelectedEventHandler printerEmulationSelectedEvent;
        /// <summary>
        /// Set while a Display method changes the lists; both SelectedIndexChanged handlers return
        /// early while it is true.
        /// </summary>
        bool updatingDisplay;

        public PrinterModelView()
        {
            InitializeComponent();
        }

        void IPrinterModelView.SubscribePrinterModelSelectedEvent(PrinterModelSelectedEventHandler handler)
        {
            printerModelSelectedEvent += handler;
        }

        void IPrinterModelView.SubscribePrinterEmulationSelectedEvent(PrinterEmulationSelectedEventHandler handler)
        {
            printerEmulationSelectedEvent += handler;
        }

        Control IPrinterModelView.View
        {
            get { return this; }
        }

        void IPrinterModelView.DisplaySelectablePrinterModels(string[] names)
        {
            updatingDisplay = true;
            // Clearing first means a repeated call replaces the model list instead of appending to
            // it.
            comboBox_PrinterModel.Items.Clear();
            comboBox_PrinterModel.Items.AddRange(names);
            updatingDisplay = false;
        }

        void IPrinterModelView.DisplaySelectedPrinterModel(string name, string description, string[] supportedPrinterEmulations, string selectedPrinterEmulation)
        {
            // All four controls are updated under the flag, so a redraw started by a model choice
            // cannot raise another model or emulation event and loop back into the presenter.
            updatingDisplay = true;
            comboBox_PrinterModel.SelectedItem = name;
            label_Description.Text = description;
            // The emulation list is rebuilt on every redraw; Clear drops the old selection, and
            // SelectedItem then restores the stored emulation.
            comboBox_PrinterEmulation.Items.Clear();
            comboBox_PrinterEmulation.Items.AddRange(supportedPrinterEmulations);
            comboBox_PrinterEmulation.SelectedItem = selectedPrinterEmulation;
            updatingDisplay = false;
        }

        private void comboBox_PrinterModel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only user changes with a selection and at least one subscriber are reported.
            if (!updatingDisplay && comboBox_PrinterModel.SelectedItem != null && printerModelSelectedEvent != null)
            {
                printerModelSelectedEvent((string)comboBox_PrinterModel.SelectedItem);
            }
        }

        private void comboBox_PrinterEmulation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same guards as the model list, using the emulation event instead.
            if (!updatingDisplay && comboBox_PrinterEmulation.SelectedItem != null && printerEmulationSelectedEvent != null)
            {
                printerEmulationSelectedEvent((string)comboBox_PrinterEmulation.SelectedItem);
            }
        }
    }
}
