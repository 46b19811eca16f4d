/*
 * Delegates for a wizard being canceled or finished, and for a pane's new Back, Next and Cancel
 * button states.
 */
namespace RaldaNia.Helpers.WizardControl
{
    public delegate void WizardCanceledEventHandler();

    public delegate void WizardDoneEventHandler();

    public delegate void WizardNavigationCapabilityChangeEventHandler(
        WizardBackNavigationButtonState backButtonState,
        WizardNextNavigationButtonState nextButtonState,
        WizardCancelButtonState cancelButtonState);
}
