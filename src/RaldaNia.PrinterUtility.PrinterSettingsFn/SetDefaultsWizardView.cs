/*
 * A fixed dialog whose next button raises NextRequested until the presenter sets Finished; after
 * that it closes the dialog with OK, and Cancel is disabled.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    internal partial class SetDefaultsWizardView : Form, ISetDefaultsWizardView
    {
        private bool finished;

        public SetDefaultsWizardView()
        {
            InitializeComponent();
        }

        public event EventHandler NextRequested;

        string ISetDefaultsWizardView.Message { set { labelMessage.Text = value; } }

        bool ISetDefaultsWizardView.Finished
        {
            set
            {
                finished = value;
                buttonNext.Text = value ? "Finish" : "Next >";
                buttonCancel.Enabled = !value;
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (finished)
            {
                // Setting DialogResult closes the modal dialog opened by ShowDialog, so a finished
                // wizard raises no further request.
                DialogResult = DialogResult.OK;
                return;
            }
            if (NextRequested != null)
            {
                NextRequested(this, EventArgs.Empty);
            }
        }
    }
}
