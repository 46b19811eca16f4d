/*
 * A WinForms control for typing an IPv4 address into four text boxes of up to three characters
 * each, separated by dot labels. KeyDown filters each key. It lets through only digits that keep a
 * field at 0 to 255, and it turns the period, Backspace and arrow keys into moves between fields.
 * The IPAddress property joins the four fields into one address when read, and splits an address
 * back into them when set. Every edit raises IPAddressChanged with the whole address read again.
 * While the setter writes the fields, the updatingDisplay flag holds those events back so that it
 * can raise just one.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace RaldaNia.Helpers.IPAddress
{
    /// <summary>
    /// Creates a Textbox for inputting valid IP addresses.
    /// </summary>
    public class IPAddressInputBox : UserControl
    {
        #region Type members

        private IContainer components;
        /// <summary>
        /// The three labels show the dots between the fields; the fields themselves take tab
        /// indexes 30 to 33 from left to right.
        /// </summary>
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox textBox_Field2;
        private TextBox textBox_Field3;
        private TextBox textBox_Field4;
        private TextBox textBox_Field1;

        /// <summary>
        /// While this is true, TextChanged raises no event, so the setter's four writes do not
        /// announce three half-built addresses.
        /// </summary>
        private Boolean updatingDisplay;

        public IPAddressInputBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            textBox_Field2 = new TextBox();
            textBox_Field3 = new TextBox();
            textBox_Field4 = new TextBox();
            textBox_Field1 = new TextBox();
            SuspendLayout();
            // label4
            label4.AutoSize = true;
            label4.ImeMode = ImeMode.NoControl;
            label4.Location = new Point(143, 3);
            label4.Name = "label4";
            label4.Size = new Size(7, 12);
            label4.TabIndex = 36;
            label4.Text = ".";
            // label3
            label3.AutoSize = true;
            label3.ImeMode = ImeMode.NoControl;
            label3.Location = new Point(91, 3);
            label3.Name = "label3";
            label3.Size = new Size(7, 12);
            label3.TabIndex = 35;
            label3.Text = ".";
            // label2
            label2.AutoSize = true;
            label2.ImeMode = ImeMode.NoControl;
            label2.Location = new Point(39, 3);
            label2.Name = "label2";
            label2.Size = new Size(7, 12);
            label2.TabIndex = 34;
            label2.Text = ".";
            // textBox_Field2
            textBox_Field2.BorderStyle = BorderStyle.None;
            textBox_Field2.Location = new Point(55, 3);
            textBox_Field2.MaxLength = 3;
            textBox_Field2.Name = "textBox_Field2";
            textBox_Field2.Size = new Size(30, 12);
            textBox_Field2.TabIndex = 31;
            textBox_Field2.TextAlign = HorizontalAlignment.Center;
            textBox_Field2.TextChanged += new EventHandler(textBox_FieldN_TextChanged);
            textBox_Field2.KeyDown += new KeyEventHandler(textBox_FieldN_KeyDown);
            // textBox_Field3
            textBox_Field3.BorderStyle = BorderStyle.None;
            textBox_Field3.Location = new Point(107, 3);
            textBox_Field3.MaxLength = 3;
            textBox_Field3.Name = "textBox_Field3";
            textBox_Field3.Size = new Size(30, 12);
            textBox_Field3.TabIndex = 32;
            textBox_Field3.TextAlign = HorizontalAlignment.Center;
            textBox_Field3.TextChanged += new EventHandler(textBox_FieldN_TextChanged);
            textBox_Field3.KeyDown += new KeyEventHandler(textBox_FieldN_KeyDown);
            // textBox_Field4
            textBox_Field4.BorderStyle = BorderStyle.None;
            textBox_Field4.Location = new Point(162, 3);
            textBox_Field4.MaxLength = 3;
            textBox_Field4.Name = "textBox_Field4";
            textBox_Field4.Size = new Size(30, 12);
            textBox_Field4.TabIndex = 33;
            textBox_Field4.TextAlign = HorizontalAlignment.Center;
            textBox_Field4.TextChanged += new EventHandler(textBox_FieldN_TextChanged);
            textBox_Field4.KeyDown += new KeyEventHandler(textBox_FieldN_KeyDown);
            // textBox_Field1
            textBox_Field1.BorderStyle = BorderStyle.None;
            textBox_Field1.Location = new Point(3, 3);
            textBox_Field1.MaxLength = 3;
            textBox_Field1.Name = "textBox_Field1";
            textBox_Field1.Size = new Size(30, 12);
            textBox_Field1.TabIndex = 30;
            textBox_Field1.TextAlign = HorizontalAlignment.Center;
            textBox_Field1.TextChanged += new EventHandler(textBox_FieldN_TextChanged);
            textBox_Field1.KeyDown += new KeyEventHandler(textBox_FieldN_KeyDown);
            // IPAddressInputBox
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Window;
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(textBox_Field2);
            Controls.Add(textBox_Field3);
            Controls.Add(textBox_Field4);
            Controls.Add(textBox_Field1);
            ImeMode = ImeMode.Disable;
            Name = "IPAddressInputBox";
            Size = new Size(220, 18);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>Occurs when the IPAddress property has changed.</summary>
        public event IPAddressChangedEventHandler IPAddressChanged;

        /// <summary>Gets or sets the IP Address.</summary>
        [Browsable(false)]
        public System.Net.IPAddress IPAddress
        {
            get
            {
                // An empty field reads as 0. For example, "192", "", "1", "" gives 192.0.1.0. The
                // key filter keeps typed fields at 0 to 255, but pasted text is not filtered, so a
                // field that is not a number from 0 to 255 reads as 0 too.
                Byte field1, field2, field3, field4;
                return new System.Net.IPAddress(new Byte[] {
                    Byte.TryParse(textBox_Field1.Text, out field1) ? field1 : (Byte)0,
                    Byte.TryParse(textBox_Field2.Text, out field2) ? field2 : (Byte)0,
                    Byte.TryParse(textBox_Field3.Text, out field3) ? field3 : (Byte)0,
                    Byte.TryParse(textBox_Field4.Text, out field4) ? field4 : (Byte)0
                });
            }
            set
            {
                // Each Text assignment below raises TextChanged, so the flag must be set before
                // the first one.
                updatingDisplay = true;
                Byte[] ip = value.GetAddressBytes();
                if (ip[0] == 0 && ip[1] == 0 && ip[2] == 0 && ip[3] == 0)
                {
                    textBox_Field1.Text = String.Empty;
                    textBox_Field2.Text = String.Empty;
                    textBox_Field3.Text = String.Empty;
                    textBox_Field4.Text = String.Empty;
                }
                else
                {
                    textBox_Field1.Text = ip[0].ToString();
                    textBox_Field2.Text = ip[1].ToString();
                    textBox_Field3.Text = ip[2].ToString();
                    textBox_Field4.Text = ip[3].ToString();
                }
                // Clear the flag and raise the event once, passing the value as given rather than
                // reading it back from the fields.
                updatingDisplay = false;
                if (IPAddressChanged != null) IPAddressChanged(this, value);
            }
        }

        /// <summary>Handles TextBox key down events.</summary>
        private void textBox_FieldN_KeyDown(Object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // A key held with Shift, Ctrl or Alt is suppressed outright and handled no further.
            if (e.Modifiers != Keys.None)
            {
                e.SuppressKeyPress = true;
                return;
            }
            // Only the digit cases leave the switch and reach the length and range checks after
            // it; every other case returns from inside the switch.
            String characterToAppend = "";
            switch (e.KeyCode)
            {
                case Keys.D0:
                case Keys.NumPad0:
                    characterToAppend += "0";
                    break;
                case Keys.D1:
                case Keys.NumPad1:
                    characterToAppend += "1";
                    break;
                case Keys.D2:
                case Keys.NumPad2:
                    characterToAppend += "2";
                    break;
                case Keys.D3:
                case Keys.NumPad3:
                    characterToAppend += "3";
                    break;
                case Keys.D4:
                case Keys.NumPad4:
                    characterToAppend += "4";
                    break;
                case Keys.D5:
                case Keys.NumPad5:
                    characterToAppend += "5";
                    break;
                case Keys.D6:
                case Keys.NumPad6:
                    characterToAppend += "6";
                    break;
                case Keys.D7:
                case Keys.NumPad7:
                    characterToAppend += "7";
                    break;
                case Keys.D8:
                case Keys.NumPad8:
                    characterToAppend += "8";
                    break;
                case Keys.D9:
                case Keys.NumPad9:
                    characterToAppend += "9";
                    break;
                // The period is never typed into a field. In an empty field, or while text is
                // selected, it does nothing. Otherwise it moves to the next field and selects that
                // field's text, so typing replaces it; in the fourth field it does nothing.
                case Keys.OemPeriod:
                    e.SuppressKeyPress = true;
                    if (textBox.Text.Length == 0) return;
                    if (textBox.SelectedText.Length != 0) return;
                    if (textBox == textBox_Field1)
                    {
                        textBox_Field2.SelectAll();
                        textBox_Field2.Focus();
                        return;
                    }
                    if (textBox == textBox_Field2)
                    {
                        textBox_Field3.SelectAll();
                        textBox_Field3.Focus();
                        return;
                    }
                    if (textBox == textBox_Field3)
                    {
                        textBox_Field4.SelectAll();
                        textBox_Field4.Focus();
                    }
                    return;
                // In a field with text, Backspace works as usual. In an empty field it removes the
                // last character of the previous field and puts the caret at its end. For example,
                // fields "10" and "" become "1" and "", and that edit raises IPAddressChanged
                // through TextChanged.
                case Keys.Back:
                    if (textBox.Text.Length != 0) return;
                    e.SuppressKeyPress = true;
                    TextBox previousTextBox = null;
                    if (textBox == textBox_Field4) previousTextBox = textBox_Field3;
                    else if (textBox == textBox_Field3) previousTextBox = textBox_Field2;
                    else if (textBox == textBox_Field2) previousTextBox = textBox_Field1;
                    if (previousTextBox != null)
                    {
                        if (previousTextBox.Text.Length > 0) previousTextBox.Text = previousTextBox.Text.Substring(0, previousTextBox.Text.Length - 1);
                        previousTextBox.Select(previousTextBox.Text.Length, 0);
                        previousTextBox.Focus();
                    }
                    return;
                // Delete is passed to the text box unchanged.
                case Keys.Delete:
                    return;
                // At the start of a field, Left or Up jumps to the end of the previous field.
                // Anywhere else the caret moves as usual; at the start of the first field the key
                // is swallowed.
                case Keys.Left:
                case Keys.Up:
                    if (textBox.SelectionStart == 0)
                    {
                        e.SuppressKeyPress = true;
                        if (textBox == textBox_Field4)
                        {
                            textBox_Field3.Select(textBox_Field3.Text.Length, 0);
                            textBox_Field3.Focus();
                            return;
                        }
                        if (textBox == textBox_Field3)
                        {
                            textBox_Field2.Select(textBox_Field2.Text.Length, 0);
                            textBox_Field2.Focus();
                            return;
                        }
                        if (textBox == textBox_Field2)
                        {
                            textBox_Field1.Select(textBox_Field1.Text.Length, 0);
                            textBox_Field1.Focus();
                            return;
                        }
                    }
                    return;
                // At the end of a field, Right or Down jumps to the start of the next field; at
                // the end of the fourth field the key is swallowed.
                case Keys.Right:
                case Keys.Down:
                    if (textBox.SelectionStart == textBox.Text.Length)
                    {
                        e.SuppressKeyPress = true;
                        if (textBox == textBox_Field1)
                        {
                            textBox_Field2.Select(0, 0);
                            textBox_Field2.Focus();
                            return;
                        }
                        if (textBox == textBox_Field2)
                        {
                            textBox_Field3.Select(0, 0);
                            textBox_Field3.Focus();
                            return;
                        }
                        if (textBox == textBox_Field3)
                        {
                            textBox_Field4.Select(0, 0);
                            textBox_Field4.Focus();
                            return;
                        }
                    }
                    return;
                default:
                    // If the key pressed was not a digit or delete, it is suppressed.
                    e.SuppressKeyPress = true;
                    return;
            }

            // Build the text the field would hold once the digit replaces the selection. For text
            // "25" with the caret at 2, typing 6 gives "256". For "255" with the middle "5"
            // selected, typing 0 gives "205".
            String buffer = textBox.Text.Substring(0, textBox.SelectionStart);
            buffer += characterToAppend;
            buffer += textBox.Text.Substring(textBox.SelectionStart + textBox.SelectionLength);

            // A result longer than three characters is blocked here as well as by MaxLength.
            if (buffer.Length > 3)
            {
                e.SuppressKeyPress = true;
                return;
            }
            // Values above 255 are refused, so "256" is blocked and "255" passes; leading zeros
            // are allowed, so "007" reads as 7.
            Int32 number = Int32.Parse(buffer);
            if (number > 255)
            {
                e.SuppressKeyPress = true;
                return;
            }
            // The key is not suppressed, so the digit is still entered; a field that reaches three
            // characters then moves focus to the next field and selects its text.
            if (buffer.Length == 3)
            {
                if (textBox == textBox_Field1)
                {
                    textBox_Field2.SelectAll();
                    textBox_Field2.Focus();
                    return;
                }
                if (textBox == textBox_Field2)
                {
                    textBox_Field3.SelectAll();
                    textBox_Field3.Focus();
                    return;
                }
                if (textBox == textBox_Field3)
                {
                    textBox_Field4.SelectAll();
                    textBox_Field4.Focus();
                    return;
                }
            }
            return;
        }

        /// <summary>Raises IPAddressChanged when any TextBox text is changed.</summary>
        private void textBox_FieldN_TextChanged(Object sender, EventArgs e)
        {
            // Do nothing if we are updating the display.
            if (updatingDisplay) return;
            // Each edit reports the whole address through the getter, not just the field that
            // changed.
            if (IPAddressChanged == null) return;
            IPAddressChanged(this, IPAddress);
        }
    }
}
