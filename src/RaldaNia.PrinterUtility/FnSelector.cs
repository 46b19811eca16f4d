/*
 * Shows one utility function's title and description in two labels and raises FnSelected with
 * itself when clicked. The designer sends clicks on the control and on both labels to one handler,
 * so the whole entry reacts. Backing is only stored here, for the caller to read back from the
 * sender.
 */
using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility
{
    /// <summary>
    /// One entry of the utility function list: the function's title and description; a click
    /// anywhere on it selects the function.
    /// </summary>
    internal partial class FnSelector : UserControl, IFnSelector
    {
        private event FnSelectedEventHandler FnSelected;

        public FnSelector()
        {
            InitializeComponent();
        }

        #region IFnSelector Members

        void IFnSelector.SubscribeFnSelectedEvent(FnSelectedEventHandler handler)
        {
            this.FnSelected += handler;
        }

        string IFnSelector.Title
        {
            get { return this.labelTitle.Text; }
            set { this.labelTitle.Text = value; }
        }

        string IFnSelector.Description
        {
            get { return this.labelDescription.Text; }
            set { this.labelDescription.Text = value; }
        }

        /// <summary>
        /// The control only stores this value and never reads it.
        /// </summary>
        object IFnSelector.Backing { get; set; }

        Control IFnSelector.Control { get { return this; } }

        #endregion

        private void FnSelector_Click(object sender, EventArgs e)
        {
            // Passes the control itself, so a handler can read its Backing. With no subscribers, a
            // click does nothing.
            if (this.FnSelected != null) { this.FnSelected(this); }
        }
    }
}
