namespace RaldaNia.Helpers.WizardControl
{
    /// <summary>
    /// One step of a wizard.
    /// </summary>
    public interface IWizardPane
    {
        /// <summary>
        /// The pane raises this when its buttons should change while it is shown.
        /// </summary>
        void SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler);

        /// <summary>
        /// Called each time the pane becomes the current pane.
        /// </summary>
        StartingWizardPaneDisplay StartDisplay();

        /// <summary>
        /// False keeps the wizard open.
        /// </summary>
        bool ProcessCancelRequest();

        /// <summary>
        /// Null means this is the last pane, so Next finishes the wizard.
        /// </summary>
        IWizardPane NextWizardPane { get; }

        /// <summary>
        /// Null means Back does nothing.
        /// </summary>
        IWizardPane PreviousWizardPane { get; }
    }
}
