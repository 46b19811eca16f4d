/*
 * Connects a window to the presenter behind IMainForm, and never decides anything itself. User
 * actions raise private events with no arguments, or with one when a connection name or the
 * current view has to travel with them. Handlers are added only through the Subscribe methods. The
 * presenter drives the window back through the interface: it fills the connection list, shows the
 * active connection's details and puts one view into the dashboard panel through Display. The form
 * keeps three flags: the view now shown, whether ESC may leave the wizard, and whether the list is
 * being changed by code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility
{
    /// <summary>
    /// The main window: the connection list and its commands on the left, the active connection's
    /// details below them, and the dashboard on the right, which shows the connection wizard, the
    /// list of utility functions or one function.
    /// </summary>
    internal partial class MainForm : Form, IMainForm
    {
        private event MainWindowLoadedEventHandler MainWindowLoaded;
        private event LoadConnectionRequestedEventHandler LoadConnectionRequested;
        private event ChangeConnectionRequestedEventHandler ChangeConnectionRequested;
        private event SaveConnectionRequestedEventHandler SaveConnectionRequested;
        private event RenameConnectionRequestedEventHandler RenameConnectionRequested;
        private event DeleteConnectionRequestedEventHandler DeleteConnectionRequested;
        private event NewConnectionRequestedEventHandler NewConnectionRequested;
        private event CheckConnectionRequestedEventHandler CheckConnectionRequested;
        /// <summary>
        /// The new modifier hides the HelpRequested event inherited from Control, so this private
        /// event is raised only by the help button and reached only through
        /// SubscribeHelpRequestedEvent.
        /// </summary>
        private new event HelpRequestedEventHandler HelpRequested;
        private event ReturnToDashboardRequestedEventHandler ReturnToDashboardRequested;

        /// <summary>
        /// Sent with every return request so the handler knows which view the user is leaving;
        /// Display overwrites it each time a view is put into the dashboard.
        /// </summary>
        private MainFormDisplaying displaying = MainFormDisplaying.UtilityFnSelection;
        /// <summary>
        /// Kept from the last DisplayPrinterConnectionWizard call and read only while the wizard is
        /// the displayed view.
        /// </summary>
        private bool allowESCClosure;
        // Set while the list is filled or selected by code, so only a user's choice asks to load.
        private bool listing;

        public MainForm()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Raised after base.OnShown, so handlers run once the window is on screen and can own
            // message boxes; Form raises Shown only the first time the form is displayed.
            if (this.MainWindowLoaded != null) { this.MainWindowLoaded(); }
        }

        #region IMainForm Members

        Form IMainForm.Form { get { return this; } }

        IWin32Window IMainForm.Window { get { return this; } }

        void IMainForm.SubscribeMainWindowLoadedRequestedEvent(MainWindowLoadedEventHandler handler) { this.MainWindowLoaded += handler; }
        void IMainForm.SubscribeLoadConnectionRequestedEvent(LoadConnectionRequestedEventHandler handler) { this.LoadConnectionRequested += handler; }
        void IMainForm.SubscribeChangeConnectionRequestedEvent(ChangeConnectionRequestedEventHandler handler) { this.ChangeConnectionRequested += handler; }
        void IMainForm.SubscribeSaveConnectionRequestedEvent(SaveConnectionRequestedEventHandler handler) { this.SaveConnectionRequested += handler; }
        void IMainForm.SubscribeRenameConnectionRequestedEvent(RenameConnectionRequestedEventHandler handler) { this.RenameConnectionRequested += handler; }
        void IMainForm.SubscribeDeleteConnectionRequestedEvent(DeleteConnectionRequestedEventHandler handler) { this.DeleteConnectionRequested += handler; }
        void IMainForm.SubscribeNewConnectionRequestedEvent(NewConnectionRequestedEventHandler handler) { this.NewConnectionRequested += handler; }
        void IMainForm.SubscribeCheckConnectionRequestedEvent(CheckConnectionRequestedEventHandler handler) { this.CheckConnectionRequested += handler; }
        void IMainForm.SubscribeHelpRequestedEvent(HelpRequestedEventHandler handler) { this.HelpRequested += handler; }
        void IMainForm.SubscribeReturnToDashboardRequestedEvent(ReturnToDashboardRequestedEventHandler handler) { this.ReturnToDashboardRequested += handler; }

        void IMainForm.ShowPrinterConnection(Bitmap printerModelImage, string printerModel, string printerEmulation, string interfaceType, string portName, string portSettings)
        {
            this.pictureBoxPrinterModel.Image = printerModelImage;
            this.labelPrinterModelValue.Text = printerModel;
            this.labelPrinterEmulationValue.Text = printerEmulation;
            this.labelInterfaceTypeValue.Text = interfaceType;
            this.labelPortNameValue.Text = portName;
            this.labelPortSettingsValue.Text = portSettings;
        }

        void IMainForm.ListConnections(string[] names)
        {
            // Clearing the list drops its selection and fires SelectedIndexChanged, and listing
            // makes that handler ignore it, so refilling never asks to load a connection.
            this.listing = true;
            this.listBoxConnections.Items.Clear();
            this.listBoxConnections.Items.AddRange(names);
            this.listing = false;
        }

        void IMainForm.SelectConnection(string name)
        {
            this.listing = true;
            // Selecting by code while listing is set marks the active connection without raising
            // LoadConnectionRequested again.
            this.listBoxConnections.SelectedItem = name;
            this.listing = false;
        }

        void IMainForm.HideSaveConnectionControl()
        {
            // DisplayUtilityFnSelection sets the same visibility from its own argument, so a later
            // call can show the button again.
            this.buttonSave.Visible = false;
        }

        /// <summary>
        /// The connection commands are disabled while the wizard is shown; the back button and ESC
        /// leave the wizard only when it may be cancelled.
        /// </summary>
        void IMainForm.DisplayPrinterConnectionWizard(Control control, bool allowESCClosure)
        {
            // The same flag also sets whether the back button is visible, so the back button and
            // ESC always agree.
            this.allowESCClosure = allowESCClosure;
            this.Display(MainFormDisplaying.PrinterConnectionWizard, Properties.Resources.String_Dashboard_PrinterConnectionWizard, allowESCClosure, control);
        }

        void IMainForm.DisplayUtilityFnSelection(Control[] controls, bool saveConnectionVisible)
        {
            // The same flow panel is reused as the dashboard view, and its function controls are
            // replaced on every call.
            this.flowLayoutPanelFns.Controls.Clear();
            this.flowLayoutPanelFns.Controls.AddRange(controls);
            this.buttonSave.Visible = saveConnectionVisible;
            // Passes false so the back button is hidden: the selection list is the dashboard
            // itself.
            this.Display(MainFormDisplaying.UtilityFnSelection, Properties.Resources.String_Dashboard_UtilityFnSelection, false, this.flowLayoutPanelFns);
        }

        void IMainForm.DisplayUtilityFn(string title, Control control)
        {
            // Always shows the back button, and the connection panel stays enabled because the
            // view is not the wizard.
            this.Display(MainFormDisplaying.UtilityFn, title, true, control);
        }

        DialogResult IMainForm.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The form is passed as owner so the message box stays in front of this window.
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        void IMainForm.BringFront()
        {
            this.BringToFront();
            // BringToFront only raises the window in the z-order; Activate also gives it the input
            // focus.
            this.Activate();
        }

        FormWindowState IMainForm.TheWindowState
        {
            get { return this.WindowState; }
            set { this.WindowState = value; }
        }

        #endregion

        /// <summary>
        /// Records the view first, so RequestReturnToDashboard and the ESC check read the view now
        /// shown. The connection panel is disabled only for the wizard. Controls.Clear removes the
        /// previous view without disposing it, so the caller keeps ownership of the controls it
        /// passes in. The new view fills the panel.
        /// </summary>
        private void Display(MainFormDisplaying displaying, string title, bool backVisible, Control control)
        {
            this.displaying = displaying;
            this.labelDashboardTitle.Text = title;
            this.buttonReturnToDashboard.Visible = backVisible;
            this.panelConnections.Enabled = (displaying != MainFormDisplaying.PrinterConnectionWizard);
            this.panelDashboard.Controls.Clear();
            control.Dock = DockStyle.Fill;
            this.panelDashboard.Controls.Add(control);
        }

        private void RequestReturnToDashboard()
        {
            // Does not change the view itself: the handler decides what to show next from the view
            // passed here.
            if (this.ReturnToDashboardRequested != null) { this.ReturnToDashboardRequested(this.displaying); }
        }

        private void listBoxConnections_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by code while listing is set, and the empty selection that
            // follows a Clear.
            if (this.listing || this.listBoxConnections.SelectedItem == null) { return; }
            if (this.LoadConnectionRequested != null) { this.LoadConnectionRequested((string)this.listBoxConnections.SelectedItem); }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            if (this.NewConnectionRequested != null) { this.NewConnectionRequested(); }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (this.SaveConnectionRequested != null) { this.SaveConnectionRequested(); }
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            if (this.RenameConnectionRequested != null) { this.RenameConnectionRequested(); }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.DeleteConnectionRequested != null) { this.DeleteConnectionRequested(); }
        }

        private void buttonChange_Click(object sender, EventArgs e)
        {
            if (this.ChangeConnectionRequested != null) { this.ChangeConnectionRequested(); }
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            if (this.CheckConnectionRequested != null) { this.CheckConnectionRequested(); }
        }

        private void buttonShowHelp_Click(object sender, EventArgs e)
        {
            if (this.HelpRequested != null) { this.HelpRequested(); }
        }

        private void buttonReturnToDashboard_Click(object sender, EventArgs e)
        {
            this.RequestReturnToDashboard();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // ESC acts only while the wizard is shown and was opened as cancellable; for example,
            // a wizard shown with allowESCClosure false ignores the key, just as its back button
            // stays hidden.
            if (e.KeyCode == Keys.Escape && this.displaying == MainFormDisplaying.PrinterConnectionWizard && this.allowESCClosure)
            {
                // Marking the key handled stops further handling of this ESC after the return
                // request.
                e.Handled = true;
                this.RequestReturnToDashboard();
            }
        }
    }
}
