/*
 * Drives the first wizard step. StartDisplay builds a fresh interface type view and presenter over
 * the shared IPrinterConnection, and the connection's change event feeds back into the Next button
 * state. The shown flag gates that feedback: it is set on display and cleared when navigation
 * moves to another pane, because the subscription made in the constructor lasts as long as the
 * connection. Next hands the same connection to a new printer model pane.
 */
using System;
using RaldaNia.Helpers.WizardControl;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// The first pane: the interface type and its port. Next leads to the printer model pane.
    /// </summary>
    internal class InterfaceTypePane : IWizardPane
    {
        bool presentHelp;
        bool allowCancellation;
        IWizardPane previousWizardPane;
        IPrinterConnection printerConnection;

        public InterfaceTypePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, IPrinterConnection printerConnection)
        {
            this.presentHelp = presentHelp;
            this.allowCancellation = allowCancellation;
            this.previousWizardPane = previousWizardPane;
            this.printerConnection = printerConnection;
            // Subscribed once: PrinterUtilityFn's IPrinterConnection has no unsubscribe, so only the
            // shown pane passes changes on.
            printerConnection.SubscribePrinterConnectionChangedEvent(WhenPrinterConnectionChanged);
        }

        /// <summary>
        /// True while this pane is the displayed one; only then are connection changes turned into
        /// navigation updates.
        /// </summary>
        bool shown;

        event WizardNavigationCapabilityChangeEventHandler navigationCapabilityChangeEvent;

        void IWizardPane.SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler)
        {
            navigationCapabilityChangeEvent += handler;
        }

        StartingWizardPaneDisplay IWizardPane.StartDisplay()
        {
            IInterfaceTypeView view = InternalFactory.I.New_InterfaceTypeView();
            InternalFactory.I.New_InterfaceTypePresenter(view, printerConnection);
            shown = true;
            // Back is hidden when there is no earlier pane, and the help path is passed only when
            // help was asked for.
            return new StartingWizardPaneDisplay(view.View, presentHelp ? Properties.Resources.String_HelpHtmlPath : null,
                previousWizardPane == null ? WizardBackNavigationButtonState.Hidden : WizardBackNavigationButtonState.Enabled,
                NextButtonState, allowCancellation ? WizardCancelButtonState.Enabled : WizardCancelButtonState.Hidden);
        }

        WizardNextNavigationButtonState NextButtonState
        {
            get
            {
                // Both conditions must hold. For example, the network port presenter sets PortName
                // to an empty string until an address is typed, so Next stays Disabled even though
                // Ethernet is already the type.
                return !String.IsNullOrEmpty(printerConnection.PortName) && InterfaceTypePresenter.IsOffered(printerConnection.InterfaceType)
                    ? WizardNextNavigationButtonState.Enabled : WizardNextNavigationButtonState.Disabled;
            }
        }

        void WhenPrinterConnectionChanged(IPrinterConnection connection)
        {
            // Next stays disabled until an interface type and its port are chosen.
            if (shown && navigationCapabilityChangeEvent != null)
            {
                navigationCapabilityChangeEvent(previousWizardPane == null ? WizardBackNavigationButtonState.Hidden : WizardBackNavigationButtonState.Enabled,
                    NextButtonState, allowCancellation ? WizardCancelButtonState.Enabled : WizardCancelButtonState.Hidden);
            }
        }

        bool IWizardPane.ProcessCancelRequest()
        {
            return allowCancellation;
        }

        IWizardPane IWizardPane.NextWizardPane
        {
            // A new model pane is built on each call, and this pane stops forwarding connection
            // changes because it is leaving the screen.
            get { shown = false; return InternalFactory.I.New_PrinterModelPane(presentHelp, allowCancellation, printerConnection); }
        }

        IWizardPane IWizardPane.PreviousWizardPane
        {
            // With no earlier pane the wizard stays here, so the pane keeps counting as shown.
            get { shown = previousWizardPane == null; return previousWizardPane; }
        }
    }
}
