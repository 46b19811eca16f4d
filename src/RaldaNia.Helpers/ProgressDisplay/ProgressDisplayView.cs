/*
 * Implements IProgressDisplay as a small modal window holding one progress bar. Every property and
 * method checks InvokeRequired and, when called from another thread, runs its work through a
 * synchronous Invoke on the form's thread. Because Show uses ShowDialog, the thread that calls
 * Show is blocked until the window closes. The UserClose flag and the FormClosing handler work
 * together so that closes the user starts are refused until IProgressDisplay.Close has been
 * called.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.Helpers.ProgressDisplay
{
    internal partial class ProgressDisplayView : Form, IProgressDisplay
    {
        /// <summary>
        /// Owner given to the second constructor and used by the parameterless Show; it stays null
        /// when the default constructor is used.
        /// </summary>
        IWin32Window parent;
        
        /// <summary>
        /// Starts true and is cleared only by IProgressDisplay.Close; while it is true, FormClosing
        /// cancels any close with reason UserClosing.
        /// </summary>
        private bool UserClose;
        
        public ProgressDisplayView()
        {
            InitializeComponent();
            UserClose = true;
        }


        public ProgressDisplayView(IWin32Window owner)
        {
            InitializeComponent();
            parent = owner;
            UserClose = true;
        }

        #region IProgressDisplay Members

        string IProgressDisplay.Title
        {
            get
            {
                // The delegate writes into this captured local, and Invoke waits for it to run, so
                // the value is set before the getter returns.
                string title=null;
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate {title= Text; });
                else
                    title= Text;
                return title;
            }
            set
            {
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { Text = value; });
                else
                    Text = value;
            }
        }

        Size IProgressDisplay.Size
        {
            get 
            {
                Size size=new Size();
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { size = this.Size; });
                else
                    size = this.Size;
                return size;
            }
            set
            {
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { this.Size = value; });
                else
                    this.Size = value;
            }
        }

        Icon IProgressDisplay.Icon
        {
            get 
            {
                Icon icon=null;
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { icon= this.Icon; });
                else
                    icon= this.Icon;
                return icon;
            }
            set
            {
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { this.Icon = value; });
                else
                    this.Icon = value;
            }
        }

        /// <summary>
        /// ShowDialog returns only when the form closes, so the caller, or the worker thread
        /// waiting in Invoke, stays blocked until then; a disposed form is skipped without error.
        /// </summary>
        void IProgressDisplay.Show(IWin32Window owner)
        {
            if (this.IsDisposed)
                return;
            
            if (InvokeRequired)
                Invoke((MethodInvoker)delegate
                {
                    // Set again before each showing so the dialog is always centred on the owner
                    // passed in.
                    this.StartPosition = FormStartPosition.CenterParent;
                    this.ShowDialog(owner);
                });
            else
            {
                this.StartPosition = FormStartPosition.CenterParent;
                this.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Same as the overload above, but uses the owner stored by the constructor.
        /// </summary>
        void IProgressDisplay.Show()
        {
            if (this.IsDisposed)
                return;
          
            if (InvokeRequired)
                Invoke((MethodInvoker)delegate
                {
                    this.StartPosition = FormStartPosition.CenterParent;
                    this.ShowDialog(parent);
                });
            else
            {
                this.StartPosition = FormStartPosition.CenterParent;
                this.ShowDialog(parent);
            }
        }

        void IProgressDisplay.Close()
        {
            // Cleared before closing so the FormClosing handler lets this close go through; the
            // flag is never set back to true.
            this.UserClose = false;
            if (InvokeRequired)
                Invoke((MethodInvoker)delegate { this.Close(); });
            else
                this.Close();
        }

        ProgressBarStyle IProgressDisplay.Style
        {
            get 
            {
                // Only a fallback, since Invoke overwrites it before return; it matches the style
                // set in InitializeComponent.
                ProgressBarStyle style = ProgressBarStyle.Continuous;
                if(InvokeRequired)
                    Invoke((MethodInvoker)delegate { style=progressBar1.Style; });
                else
                    style=progressBar1.Style;
                return style;
            }
            set
            {
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { progressBar1.Style = value; });
                else
                    progressBar1.Style=value;
            }
        }

        int IProgressDisplay.MarqueeAnimationSpeed
        {
            get 
            {
                int speed=0;
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { speed=progressBar1.MarqueeAnimationSpeed; });
                else
                    speed= progressBar1.MarqueeAnimationSpeed;
                return speed;
            }
            set
            {
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { progressBar1.MarqueeAnimationSpeed = value; });
                else
                    progressBar1.MarqueeAnimationSpeed=value;
            }
        }

        int IProgressDisplay.Maximum
        {
            get 
            {
                int maximum=0;
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { maximum = progressBar1.Maximum; });
                else
                    maximum = progressBar1.Maximum;
                return maximum;
            }
            set
            {
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { progressBar1.Maximum = value; });
                else
                    progressBar1.Maximum = value;
            }
        }

        int IProgressDisplay.Value
        {
            get 
            {
                int value=0;
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { value = progressBar1.Value; });
                else
                    value = progressBar1.Value;
                return value;
            }
            // ProgressBar throws ArgumentOutOfRangeException for values outside Minimum to
            // Maximum; through Invoke the exception reaches the caller's thread.
            set
            {
                if (InvokeRequired)
                    Invoke((MethodInvoker)delegate { progressBar1.Value = value; });
                else
                    progressBar1.Value = value;
            }
        }

        /// <summary>
        /// ProgressBar.Increment clamps to the range, so with Value 95 and Maximum 100,
        /// Increment(10) leaves Value at 100.
        /// </summary>
        void IProgressDisplay.Increment(int step)
        {
            if (InvokeRequired)
                Invoke((MethodInvoker)delegate { progressBar1.Increment(step); });
            else
                progressBar1.Increment(step);
        }

        /// <summary>
        /// Returns the form directly without marshalling, so code on another thread that uses it
        /// must invoke for itself.
        /// </summary>
        Form IProgressDisplay.View
        {
            get { return this; }
        }


        #endregion

        /// <summary>
        /// Only UserClosing is refused; closes for other reasons, such as the owner closing or the
        /// application exiting, are not cancelled whatever the flag says.
        /// </summary>
        private void ProgressDisplayView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && UserClose)
                e.Cancel = true;
        }
    }
}
