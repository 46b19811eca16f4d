/*
 * A WinForms user control that implements IFunctionView. Button clicks and the control's Load
 * event raise the view's events, the Status setter writes the status label, and ShowSettings
 * replaces the panel's contents. Load raises ReadRequested just as the Read button does, so
 * handlers must be attached before the control loads.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    internal partial class FunctionView : UserControl, IFunctionView
    {
        public FunctionView()
        {
            InitializeComponent();
        }

        public event EventHandler ReadRequested;

        public event EventHandler SendRequested;

        public event EventHandler SetDefaultsRequested;

        Control IFunctionView.View { get { return this; } }

        string IFunctionView.Status { set { labelStatus.Text = value; } }

        void IFunctionView.ShowSettings(ISettingView[] settingViews)
        {
            // Disposing a control removes it from its parent's Controls collection, so index 0
            // moves on to the next control and the loop ends when the panel is empty.
            while (flowLayoutPanelSettings.Controls.Count > 0)
            {
                flowLayoutPanelSettings.Controls[0].Dispose();
            }
            foreach (ISettingView settingView in settingViews)
            {
                flowLayoutPanelSettings.Controls.Add(settingView.View);
            }
        }

        private void FunctionView_Load(object sender, EventArgs e)
        {
            // The check is needed because raising an event with no handlers attached would throw
            // NullReferenceException.
            if (ReadRequested != null)
            {
                ReadRequested(this, EventArgs.Empty);
            }
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            if (ReadRequested != null)
            {
                ReadRequested(this, EventArgs.Empty);
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (SendRequested != null)
            {
                SendRequested(this, EventArgs.Empty);
            }
        }

        private void buttonSetDefaults_Click(object sender, EventArgs e)
        {
            if (SetDefaultsRequested != null)
            {
                SetDefaultsRequested(this, EventArgs.Empty);
            }
        }
    }
}
