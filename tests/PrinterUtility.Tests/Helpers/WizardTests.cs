/*
 * Drives the Wizard control through its buttons using scripted panes. TestPane lets each test set
 * the pane's links, whether it permits Cancel and the Next state it starts with. It also keeps the
 * handler the wizard subscribes, so a test can fire a button-state change as the pane itself
 * would. WithWizard hosts the wizard's view on a shown form, because WinForms reports a control as
 * visible only when its parents are shown.
 */
using System.Linq;
using System.Windows.Forms;
using RaldaNia.Helpers.WizardControl;
using Xunit;

namespace PrinterUtility.Tests.Helpers
{
    class TestPane : IWizardPane
    {
        public Control Display = new Label();
        public IWizardPane Next, Previous;
        public bool AllowCancel = true;
        public WizardNextNavigationButtonState NextState = WizardNextNavigationButtonState.Enabled;
        /// <summary>
        /// Filled by SubscribeWizardNavigationCapabilityChangeEvent; tests call it directly to
        /// change the wizard's buttons.
        /// </summary>
        public WizardNavigationCapabilityChangeEventHandler Change;

        public void SubscribeWizardNavigationCapabilityChangeEvent(WizardNavigationCapabilityChangeEventHandler handler) { Change += handler; }
        public StartingWizardPaneDisplay StartDisplay()
        {
            // Only the Next state varies between panes. A pane that starts with Done turns the
            // wizard's Next button into a Done button.
            return new StartingWizardPaneDisplay(Display, null, WizardBackNavigationButtonState.Enabled, NextState, WizardCancelButtonState.Enabled);
        }
        public bool ProcessCancelRequest() { return AllowCancel; }
        public IWizardPane NextWizardPane { get { return Next; } }
        public IWizardPane PreviousWizardPane { get { return Previous; } }
    }

    [Collection("WinForms")]
    public class WizardTests
    {
        static Button FindButton(Control view, string name)
        {
            return (Button)view.Controls.Find(name, true).Single();
        }

        static void WithWizard(TestPane first, System.Action<IWizard, Form> act)
        {
            IWizard wizard = new Wizard();
            wizard.Initialize(first);
            using (Form form = new Form())
            {
                form.Controls.Add(wizard.View);
                form.Show();
                act(wizard, form);
            }
        }

        [Fact]
        public void NextBackAndDone_WalkThePanes()
        {
            TestPane second = new TestPane { NextState = WizardNextNavigationButtonState.Done };
            TestPane first = new TestPane { Next = second };
            second.Previous = first;
            int done = 0;
            WithWizard(first, (wizard, form) =>
            {
                wizard.SubscribeWizardDoneEvent(() => done++);
                Button next = FindButton(wizard.View, "buttonNext");
                Assert.True(first.Display.Visible);

                next.PerformClick();
                // The pane's display sits in a container inside the view, hence the two Parent
                // steps. The pane that was left has its display detached, not just hidden.
                Assert.Same(wizard.View, second.Display.Parent.Parent);
                Assert.Null(first.Display.Parent);
                Assert.Equal("Done", next.Text);

                FindButton(wizard.View, "buttonBack").PerformClick();
                Assert.NotNull(first.Display.Parent);
                Assert.Null(second.Display.Parent);
                // Going back to a pane whose Next state is Enabled restores the normal Next text.
                Assert.NotEqual("Done", next.Text);

                // The pane disables Next while it is shown.
                first.Change(WizardBackNavigationButtonState.Hidden, WizardNextNavigationButtonState.Disabled, WizardCancelButtonState.Enabled);
                Assert.False(next.Enabled);
                Assert.False(FindButton(wizard.View, "buttonBack").Visible);
                first.Change(WizardBackNavigationButtonState.Enabled, WizardNextNavigationButtonState.Enabled, WizardCancelButtonState.Enabled);

                // The first click moves to the Done pane without raising the event; only a click
                // made while Done is shown counts.
                next.PerformClick();
                Assert.Equal(0, done);
                next.PerformClick();
                Assert.Equal(1, done);
            });
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 0)]
        public void Cancel_IsRaisedOnlyWhenThePaneAllowsIt(bool allow, int expected)
        {
            int canceled = 0;
            WithWizard(new TestPane { AllowCancel = allow }, (wizard, form) =>
            {
                wizard.SubscribeWizardCanceledEvent(() => canceled++);
                // ProcessCancelRequest decides: when it returns false, the canceled event does not
                // fire.
                FindButton(wizard.View, "buttonCancel").PerformClick();
            });
            Assert.Equal(expected, canceled);
        }
    }
}
