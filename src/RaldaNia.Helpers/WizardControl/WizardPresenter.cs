#region Using Directives
using System;
#endregion

namespace RaldaNia.Helpers.WizardControl
{
    /// <summary>
    /// Drives a wizard view through a chain of panes, each pane supplying its own next and previous
    /// panes.
    /// </summary>
    class WizardPresenter
    {
        IWizardView view;
        IWizardPane currentPane;

        /// <summary>
        /// Null means the current pane has no help, so the help button is hidden.
        /// </summary>
        string currentPaneHelpHtmlPath = null;

        #region Wizard Events

        event WizardCanceledEventHandler wizardCanceledEvent;
        event WizardDoneEventHandler wizardDoneEvent;

        #endregion

        #region Public Constructor

        public WizardPresenter(IWizardView _view,
            IWizardPane _startingPane,
            WizardCanceledEventHandler wizardCanceledHandler, 
            WizardDoneEventHandler wizardDoneHandler)
        {
            //Record the view.
            view = _view;

            //Setup the overall wizard-level event handlers
            //  for the view to use and let our current pane
            //  know about.
            view.SubscribeNextTransitionRequestedEvent(NextTransitionRequestedHandler);
            view.SubscribeBackTransitionRequestedEvent(BackTransitionRequestedHandler);
            view.SubscribeCancelRequestedEvent(CancelRequestedHandler);
            view.SubscribeHelpRequestedEvent(HelpRequestedHandler);

            //Handle the starting pane.
            SwitchCurrentPane(_startingPane);

            //Subscribe the wizardCanceledHandler and the 
            //  wizardDoneHandler to the events.
            wizardCanceledEvent += wizardCanceledHandler;
            // Subscribed after the starting pane is shown, so these handlers cannot fire during
            // construction.
            wizardDoneEvent += wizardDoneHandler;
        }

        #endregion

        #region Switching The Current Presented Pane

        /// <summary>
        /// Kept so the presenter holds the handler it made for the current pane; it passes on
        /// the changes of the shown pane only, so an earlier pane can't change the buttons.
        /// </summary>
        WizardNavigationCapabilityChangeEventHandler currentSubscribeWizardNavigationCapabilityChangeEventHandler;

        /// <summary>
        /// The panes already subscribed, so a pane shown again is not subscribed twice.
        /// </summary>
        System.Collections.Generic.HashSet<IWizardPane> subscribedPanes = new System.Collections.Generic.HashSet<IWizardPane>();

        /// <summary>
        /// Order matters: the pane's capability handler is subscribed before StartDisplay, so
        /// changes raised while starting still reach the view.
        /// </summary>
        void SwitchCurrentPane(IWizardPane nextPane)
        {
            //Set the current pane.
            currentPane = nextPane;

            //Create the current pane navigation capabilities handler.
            currentSubscribeWizardNavigationCapabilityChangeEventHandler =
                (back, next, cancel) => { if (nextPane == currentPane) WizardNavigationCapabilityChangeHandler(back, next, cancel); };

            //Setup the current pane navigation capabilities handler, once a pane.
            if (subscribedPanes.Add(currentPane))
                currentPane.SubscribeWizardNavigationCapabilityChangeEvent(
                    currentSubscribeWizardNavigationCapabilityChangeEventHandler);

            //Get the starting display for the pane and transfer this
            //  when showing.
            StartingWizardPaneDisplay startingWizardPaneDisplay = currentPane.StartDisplay();

            // Stored for HelpRequestedHandler, which builds the help path from it later.
            currentPaneHelpHtmlPath = startingWizardPaneDisplay.HelpHtmlPath;

            //Check if we should show the help html button.
            if (currentPaneHelpHtmlPath == null)
            {
                view.HideHelpButton();
            }
            else
            {
                view.ShowHelpButton();
            }

            // Buttons are set before the pane content is displayed.
            view.ChangeNavigationButtons(
                startingWizardPaneDisplay.BackButtonState,
                startingWizardPaneDisplay.NextButtonState,
                startingWizardPaneDisplay.CancelButtonState);
            view.DisplayWizardPane(startingWizardPaneDisplay.Display);
        }

        #endregion

        #region Wizard View Event Handlers

        #region CancelRequestedHandler

        /// <summary>
        /// The pane may veto cancelling by returning false; then nothing is raised.
        /// </summary>
        void CancelRequestedHandler()
        {
            //Process the cancel request.
            bool passed = currentPane.ProcessCancelRequest();

            //If they've allowed us to continue and we have subscribers,
            //  let them hear the notification.
            if (passed && wizardCanceledEvent != null)
            {
                wizardCanceledEvent();
            }
        }

        #endregion

        #region NextTransitionRequestedHandler

        /// <summary>
        /// A null next pane means the wizard is finished, so the done event is raised instead of
        /// switching.
        /// </summary>
        void NextTransitionRequestedHandler()
        {
            IWizardPane next = currentPane.NextWizardPane;

            if (next != null)
            {
                //Make the next pane the new current pane.
                SwitchCurrentPane(next);
            }
            else
            {
                if (wizardDoneEvent != null)
                {
                    wizardDoneEvent();
                }
            }
        }

        #endregion

        #region BackTransitionRequestedHandler

        void BackTransitionRequestedHandler()
        {
            // A null previous pane makes Back do nothing.
            IWizardPane previous = currentPane.PreviousWizardPane;

            if (previous != null)
            {
                //Make the previous pane the new current pane.
                SwitchCurrentPane(previous);
            }
        }

        #endregion

        #region HelpRequestedHandler

        void HelpRequestedHandler()
        {
            // The help file is relative to the executable's folder, e.g. "help\\p1.htm" under
            // "C:\\App" gives "C:\\App\\help\\p1.htm", opened with the shell "open" verb.
            try
            {
                //Start the help html container for the current pane.
                using (RaldaNia.Helpers.Process.IProcess process = RaldaNia.Helpers.Process.Factory.I.New_ProcessStarter().DoFileVerb(
                    System.IO.Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).FullName +
                        "\\" + currentPaneHelpHtmlPath, "open",
                    System.IO.Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).FullName))
                {
                }
            }
            catch (Exception)
            {
                // Any failure to start the help viewer is shown to the user rather than thrown.
                view.ShowMessageBox("The help file could not be shown.", "Failure", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #endregion

        #region Wizard Pane Event Handlers

        #region WizardNavigationCapabilityChange

        /// <summary>
        /// Forwards button state changes raised by the current pane straight to the view.
        /// </summary>
        void WizardNavigationCapabilityChangeHandler(
            WizardBackNavigationButtonState backButtonState,
            WizardNextNavigationButtonState nextButtonState,
            WizardCancelButtonState cancelButtonState)
        {
            view.ChangeNavigationButtons(backButtonState, nextButtonState, cancelButtonState);
        }

        #endregion

        #endregion
    }
}
