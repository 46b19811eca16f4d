/*
 * Wizard pane that builds a printer model view and presenter over the shared IPrinterConnection
 * each time it is displayed, and tells the wizard control which buttons to show. Next is shown as
 * Done and NextWizardPane returns null, so this pane ends the wizard. Going back creates a fresh
 * interface type pane with the same help, cancellation and connection arguments.
 */
using RaldaNia.Helpers.WizardControl;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The last pane: the printer model and its emulation. Back leads to a new interface type pane.
    /// </summary>
    internal class PrinterModelPane : IWizardPane
    {
        bool presentHelp;
        bool allowCancellation;
        IPrinterConnection printerConnection;

        public PrinterModelPane(bool presentHelp, bool allowCancellation, IPrinterConnection printerConnection)
        {
            this.presentHelp = presentHelp;
            this.allowCancellation = allowCancellation;
            this.printerConnection = printerConnection;
        }

        /// <summary>
        /// Empty body: this pane's button states do not change after StartDisplay, so the handler
        /// is not kept.
        /// </summary>
        void IWizardPane.SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler)
        {
        }

        StartingWizardPaneDisplay IWizardPane.StartDisplay()
        {
            IPrinterModelView view = InternalFactory.I.New_PrinterModelView();
            InternalFactory.I.New_PrinterModelPresenter(view, printerConnection);
            // The help path is passed only when presentHelp is set and is null otherwise; Cancel
            // is hidden rather than disabled when cancellation is not allowed.
            return new StartingWizardPaneDisplay(view.View, presentHelp ? Properties.Resources.String_HelpHtmlPath : null,
                WizardBackNavigationButtonState.Enabled, WizardNextNavigationButtonState.Done,
                allowCancellation ? WizardCancelButtonState.Enabled : WizardCancelButtonState.Hidden);
        }

        bool IWizardPane.ProcessCancelRequest()
        {
            // Cancel is accepted exactly when cancellation was allowed at construction.
            return allowCancellation;
        }

        IWizardPane IWizardPane.NextWizardPane
        {
            get { return null; }
        }

        IWizardPane IWizardPane.PreviousWizardPane
        {
            // Every access builds a new pane instead of returning an earlier one; the shared
            // connection is what carries the user's choices across.
            get { return InternalFactory.I.New_InterfaceTypePane(presentHelp, allowCancellation, null, printerConnection); }
        }
    }
}
