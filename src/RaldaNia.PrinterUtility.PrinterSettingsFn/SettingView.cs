/*
 * A row control with a title label and a drop-down list. It passes on only selection changes made
 * by the user, because the filling flag silences the combo's own event while ShowOptions reloads
 * the items.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    internal partial class SettingView : UserControl, ISettingView
    {
        private bool filling;

        public SettingView()
        {
            InitializeComponent();
        }

        public event EventHandler SelectedIndexChanged;

        Control ISettingView.View { get { return this; } }

        string ISettingView.Title { set { labelTitle.Text = value; } }

        int ISettingView.SelectedIndex { get { return comboBoxValue.SelectedIndex; } }

        bool ISettingView.Shown { set { Visible = value; } }

        void ISettingView.ShowOptions(string[] names, int selectedIndex)
        {
            filling = true;
            comboBoxValue.Items.Clear();
            comboBoxValue.Items.AddRange(names);
            // Assigning SelectedIndex raises the combo's event synchronously. Without the flag the
            // presenter would take the initial fill for a user choice and mark the setting
            // changed.
            comboBoxValue.SelectedIndex = selectedIndex;
            filling = false;
        }

        private void comboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!filling)
            {
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
