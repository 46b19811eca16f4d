/*
 * Hosts one child display at a time in its center panel and raises the first-time-entering event
 * when the control loads.
 */
using System;

using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{


    internal  partial class PrimaryView : UserControl, IPrimaryView
    {

        event FirstTimeEnteringFnEventHandler firstTimeEnteringFnEvent;

        public PrimaryView()
        {
            InitializeComponent();
        }

        Control IPrimaryView.View => this;

        event FirstTimeEnteringFnEventHandler IPrimaryView.firstTimeEnteringEvent
        {
#pragma warning disable CS0067
            add { firstTimeEnteringFnEvent += value; }
            remove { firstTimeEnteringFnEvent -= value; }
#pragma warning restore CS0067
        }

        /// <summary>
        /// Clearing before adding keeps exactly one display in the panel, filling all of it.
        /// </summary>
        void IPrimaryView.SetDisplay(Control display)
        {
            display.Dock = DockStyle.Fill;
            panel_CenterDisplay.Controls.Clear();
            panel_CenterDisplay.Controls.Add(display);
        }

        private void PrimaryView_Load(object sender, EventArgs e)
        {
            // Load runs when the control is first shown. A subscriber must be attached before
            // then, or Invoke on the empty event throws.
            firstTimeEnteringFnEvent.Invoke();
        }

        private void label_Description_Click(object sender, EventArgs e)
        {

        }
    }
}
