using System;
using System.Windows.Forms;

namespace RaldaNia.Helpers.CountDownMessageBox
{
    /// <summary>
    /// A message box with an OK button that counts the given seconds down, shows how many are
    /// left, and closes itself with OK when none are.
    /// </summary>
    internal partial class CountDownMessageBoxView : Form, ICountDownMessageBoxView
    {
        int secondsLeft;

        public CountDownMessageBoxView(string message, string caption, int timeOutInSeconds)
        {
            InitializeComponent();
            Text = caption;
            labelMessage.Text = message;
            secondsLeft = timeOutInSeconds;
            ShowSecondsLeft();
        }

        Form ICountDownMessageBoxView.Form
        {
            get { return this; }
        }

        void ShowSecondsLeft()
        {
            labelCountDown.Text = string.Format("This message closes in {0} s.", secondsLeft);
        }

        void CountDownMessageBoxView_Shown(object sender, EventArgs e)
        {
            // The count starts once the box is on screen.
            timerCountDown.Start();
        }

        void timerCountDown_Tick(object sender, EventArgs e)
        {
            secondsLeft--;
            ShowSecondsLeft();
            if (secondsLeft <= 0)
            {
                timerCountDown.Stop();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
