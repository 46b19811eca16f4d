/*
 * Turns clicks on the Help, Back, Next and Cancel buttons into the events the presenter subscribes
 * to. It also shows the button states, help visibility and current pane it is told to show. Each
 * click handler raises its event only when a handler was added, so a click before subscription
 * does nothing.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.Helpers.WizardControl
{
    /// <summary>
    /// The wizard's control: the current pane above the Help, Back, Next and Cancel buttons.
    /// </summary>
    internal partial class WizardView : UserControl, IWizardView
    {
        event MethodInvoker nextTransitionRequestedEvent;
        event MethodInvoker backTransitionRequestedEvent;
        event MethodInvoker cancelRequestedEvent;
        event MethodInvoker helpRequestedEvent;

        /// <summary>
        /// The designer's caption for Next, kept so the button can return to it after showing Done.
        /// </summary>
        string nextText;

        public WizardView()
        {
            InitializeComponent();
            // Read after InitializeComponent, which sets the caption.
            nextText = buttonNext.Text;
        }

        #region IWizardView Members

        void IWizardView.SubscribeNextTransitionRequestedEvent(MethodInvoker handler)
        {
            nextTransitionRequestedEvent += handler;
        }

        void IWizardView.SubscribeBackTransitionRequestedEvent(MethodInvoker handler)
        {
            backTransitionRequestedEvent += handler;
        }

        void IWizardView.SubscribeCancelRequestedEvent(MethodInvoker handler)
        {
            cancelRequestedEvent += handler;
        }

        void IWizardView.SubscribeHelpRequestedEvent(MethodInvoker handler)
        {
            helpRequestedEvent += handler;
        }

        void IWizardView.HideHelpButton()
        {
            buttonHelp.Visible = false;
        }

        void IWizardView.ShowHelpButton()
        {
            buttonHelp.Visible = true;
        }

        void IWizardView.ChangeNavigationButtons(WizardBackNavigationButtonState backButtonState,
            WizardNextNavigationButtonState nextButtonState,
            WizardCancelButtonState cancelButtonState)
        {
            // Hidden hides Back, while Disabled keeps it visible but greyed.
            buttonBack.Visible = backButtonState != WizardBackNavigationButtonState.Hidden;
            buttonBack.Enabled = backButtonState == WizardBackNavigationButtonState.Enabled;

            // Next is never hidden: Done leaves it enabled and only changes its caption. For
            // example, Done followed by Enabled shows "Done" and then the saved "Next >".
            buttonNext.Enabled = nextButtonState != WizardNextNavigationButtonState.Disabled;
            buttonNext.Text = nextButtonState == WizardNextNavigationButtonState.Done ? "Done" : nextText;

            // Cancel follows the same three-state rule as Back.
            buttonCancel.Visible = cancelButtonState != WizardCancelButtonState.Hidden;
            buttonCancel.Enabled = cancelButtonState == WizardCancelButtonState.Enabled;
        }

        void IWizardView.DisplayWizardPane(Control display)
        {
            // Clearing first leaves only one pane in the panel; the old pane's control is removed
            // but not disposed.
            panelPane.Controls.Clear();
            // Filling the panel makes the pane resize with the view.
            display.Dock = DockStyle.Fill;
            panelPane.Controls.Add(display);
        }

        DialogResult IWizardView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Shown through the message box provider from its factory.
            return MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
        }

        #endregion

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (nextTransitionRequestedEvent != null)
            {
                nextTransitionRequestedEvent();
            }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (backTransitionRequestedEvent != null)
            {
                backTransitionRequestedEvent();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (cancelRequestedEvent != null)
            {
                cancelRequestedEvent();
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            if (helpRequestedEvent != null)
            {
                helpRequestedEvent();
            }
        }
    }
}
