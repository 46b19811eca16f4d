using System.Windows.Forms;

namespace RaldaNia.Helpers.WizardControl
{
    /// <summary>
    /// A wizard: a view that walks the user through a chain of panes.
    /// </summary>
    public interface IWizard
    {
        /// <summary>
        /// Shows the starting pane; call once, before the view is displayed.
        /// </summary>
        void Initialize(IWizardPane startingPane);

        void SubscribeWizardCanceledEvent(WizardCanceledEventHandler handler);

        void SubscribeWizardDoneEvent(WizardDoneEventHandler handler);

        /// <summary>
        /// The control that holds the wizard's buttons and its current pane.
        /// </summary>
        Control View { get; }
    }
}
