using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.Helpers.MsgBox
{
    /// <summary>
    /// A message box: an icon, the text, and the buttons of the given set, each closing the box
    /// with its own DialogResult.
    /// </summary>
    internal partial class MsgBox : Form
    {
        public MsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            InitializeComponent();

            Text = caption;
            labelText.Text = text;

            Icon image = IconOf(icon);
            if (image != null)
            {
                pictureBoxIcon.Image = image.ToBitmap();
            }
            else
            {
                pictureBoxIcon.Visible = false;
                labelText.Left = pictureBoxIcon.Left;
            }

            DialogResult[] results = ResultsOf(buttons);
            // The panel lays out right to left, so the buttons go in last first.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                DialogResult result = results[i];
                Button button = new Button();
                button.Text = result.ToString();
                button.DialogResult = result;
                button.Size = new Size(75, 23);
                flowLayoutPanelButtons.Controls.Add(button);
            }
            // The first button is the default; the last one answers Escape, as in the system box.
            AcceptButton = (IButtonControl)flowLayoutPanelButtons.Controls[results.Length - 1];
            CancelButton = (IButtonControl)flowLayoutPanelButtons.Controls[0];
            ActiveControl = (Control)AcceptButton;

            Size textSize = TextRenderer.MeasureText(text, labelText.Font, new Size(400, 0), TextFormatFlags.WordBreak);
            labelText.Size = new Size(textSize.Width + 4, textSize.Height);
            int buttonsWidth = flowLayoutPanelButtons.Controls.Count * 81 + 12;
            ClientSize = new Size(
                Math.Max(labelText.Right + 12, buttonsWidth),
                Math.Max(labelText.Bottom, pictureBoxIcon.Bottom) + 12 + flowLayoutPanelButtons.Height);
        }

        static Icon IconOf(MessageBoxIcon icon)
        {
            // Asterisk/Information, Exclamation/Warning and Hand/Error/Stop share their values.
            switch (icon)
            {
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }

        /// <summary>
        /// The results of the buttons of a set, in the order they read left to right; InputBox
        /// uses the same sets.
        /// </summary>
        internal static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }
    }
}
