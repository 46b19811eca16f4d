using System.Windows.Forms;

namespace RaldaNia.Helpers.WizardControl
{
    /// <summary>
    /// What a pane shows when it becomes current: its control, its help file and its buttons.
    /// </summary>
    public class StartingWizardPaneDisplay
    {
        public StartingWizardPaneDisplay(Control display, string helpHtmlPath,
            WizardBackNavigationButtonState backButtonState,
            WizardNextNavigationButtonState nextButtonState,
            WizardCancelButtonState cancelButtonState)
        {
            Display = display;
            HelpHtmlPath = helpHtmlPath;
            BackButtonState = backButtonState;
            NextButtonState = nextButtonState;
            CancelButtonState = cancelButtonState;
        }

        public Control Display { get; private set; }

        /// <summary>
        /// Relative to the program's folder; null hides the help button.
        /// </summary>
        public string HelpHtmlPath { get; private set; }

        public WizardBackNavigationButtonState BackButtonState { get; private set; }
        public WizardNextNavigationButtonState NextButtonState { get; private set; }
        public WizardCancelButtonState CancelButtonState { get; private set; }
    }
}
