namespace RaldaNia.Helpers.WizardControl
{
    public enum WizardBackNavigationButtonState
    {
        Enabled,
        Disabled,
        Hidden
    }

    public enum WizardNextNavigationButtonState
    {
        Enabled,
        Disabled,
        /// <summary>
        /// Enabled, and named Done: the pane is the last one.
        /// </summary>
        Done
    }

    public enum WizardCancelButtonState
    {
        Enabled,
        Disabled,
        Hidden
    }
}
