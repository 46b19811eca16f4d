using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.Helpers.InputBox
{
    /// <summary>
    /// Asks the user for one line of text. OK and Yes refuse a blank answer unless blanks are
    /// accepted; the other buttons close the box as they are.
    /// </summary>
    internal partial class InputBox : Form
    {
        bool acceptsBlankResponse;

        public InputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, uint maxChars)
        {
            InitializeComponent();

            this.acceptsBlankResponse = acceptsBlankResponse;
            Text = title;
            labelPrompt.Text = prompt;
            textBoxResponse.MaxLength = (int)Math.Min(maxChars, (uint)int.MaxValue);
            textBoxResponse.Text = defaultResponse;

            DialogResult[] results = MsgBox.MsgBox.ResultsOf(buttons);
            // The panel lays out right to left, so the buttons go in last first.
            for (int i = results.Length - 1; i >= 0; i--)
            {
                DialogResult result = results[i];
                Button button = new Button();
                button.Text = result.ToString();
                button.Tag = result;
                button.Size = new Size(75, 23);
                button.Click += new EventHandler(button_Click);
                flowLayoutPanelButtons.Controls.Add(button);
            }
            AcceptButton = (IButtonControl)flowLayoutPanelButtons.Controls[results.Length - 1];
            CancelButton = (IButtonControl)flowLayoutPanelButtons.Controls[0];
        }

        /// <summary>
        /// The text in the box when it was closed.
        /// </summary>
        public string Response
        {
            get { return textBoxResponse.Text; }
        }

        /// <summary>
        /// Whether closing with this result is allowed for the text now in the box.
        /// </summary>
        internal bool IsAcceptable(DialogResult result)
        {
            bool affirmative = result == DialogResult.OK || result == DialogResult.Yes;
            return !affirmative || acceptsBlankResponse || textBoxResponse.Text.Trim().Length > 0;
        }

        private void button_Click(object sender, EventArgs e)
        {
            // The result is set here rather than through Button.DialogResult, so a refused answer
            // keeps the box open.
            DialogResult result = (DialogResult)((Button)sender).Tag;
            if (IsAcceptable(result))
            {
                DialogResult = result;
            }
            else
            {
                textBoxResponse.Focus();
            }
        }
    }
}
