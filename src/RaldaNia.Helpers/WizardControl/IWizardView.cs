/*
 * Defines what the wizard's presenter needs from its view: subscriptions to the four button
 * requests, control of the help and navigation buttons, a place for the current pane, and message
 * boxes.
 */
using System.Windows.Forms;

namespace RaldaNia.Helpers.WizardControl
{
    interface IWizardView
    {
        void SubscribeNextTransitionRequestedEvent(MethodInvoker handler);
        void SubscribeBackTransitionRequestedEvent(MethodInvoker handler);
        void SubscribeCancelRequestedEvent(MethodInvoker handler);
        void SubscribeHelpRequestedEvent(MethodInvoker handler);

        void HideHelpButton();
        void ShowHelpButton();

        /// <summary>
        /// Applies a pane's three button states in one call.
        /// </summary>
        void ChangeNavigationButtons(WizardBackNavigationButtonState backButtonState,
            WizardNextNavigationButtonState nextButtonState,
            WizardCancelButtonState cancelButtonState);

        void DisplayWizardPane(Control display);

        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
