/*
 * Creates the view together with the object and, on Initialize, a presenter that is given the
 * view, the starting pane and two private callbacks. Those callbacks raise the cancel and done
 * events, and they do nothing when no handler was added.
 */
using System.Windows.Forms;

namespace RaldaNia.Helpers.WizardControl
{
    /// <summary>
    /// Hosts a WizardView and its presenter. Subscribers may come after Initialize, so the
    /// presenter's events are passed on through this class's own.
    /// </summary>
    public class Wizard : IWizard
    {
        /// <summary>
        /// Exists from construction, so View can be placed on a form before Initialize.
        /// </summary>
        WizardView view = new WizardView();
        WizardPresenter presenter;

        event WizardCanceledEventHandler wizardCanceledEvent;
        event WizardDoneEventHandler wizardDoneEvent;

        void IWizard.Initialize(IWizardPane startingPane)
        {
            // A second call builds another presenter on the same view.
            presenter = new WizardPresenter(view, startingPane, OnWizardCanceled, OnWizardDone);
        }

        void IWizard.SubscribeWizardCanceledEvent(WizardCanceledEventHandler handler)
        {
            wizardCanceledEvent += handler;
        }

        void IWizard.SubscribeWizardDoneEvent(WizardDoneEventHandler handler)
        {
            wizardDoneEvent += handler;
        }

        Control IWizard.View
        {
            get { return view; }
        }

        void OnWizardCanceled()
        {
            if (wizardCanceledEvent != null)
            {
                wizardCanceledEvent();
            }
        }

        void OnWizardDone()
        {
            if (wizardDoneEvent != null)
            {
                wizardDoneEvent();
            }
        }
    }
}
