using System;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.LogoStoreFn2.Properties;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// Asks for the two-character key code of a logo being added. OK is enabled only for exactly
    /// two characters; the caller checks which characters they are.
    /// </summary>
    internal partial class InputKeyCodeWindow : Form
    {
        internal InputKeyCodeWindow()
        {
            InitializeComponent();
            Text = Resources.String_InputKeyCode;
            Icon = Resources.AppIcon;
        }

        /// <summary>
        /// The key code entered when the dialog was closed.
        /// </summary>
        internal string KeyCode
        {
            get { return textBox_KeyCode.Text; }
        }

        /// <summary>
        /// Shows the logo with the key code prefilled and returns OK or Cancel.
        /// </summary>
        internal DialogResult ShowDialog(ILogo logo, IWin32Window owner, string keyCode)
        {
            pictureBox_Logo.Image = logo.ScaledAndDitheredBitmap.Bitmap;
            label_FileName.Text = logo.Filename;
            textBox_KeyCode.Text = keyCode;
            textBox_KeyCode.SelectAll();
            return ShowDialog(owner);
        }

        private void textBox_KeyCode_TextChanged(object sender, EventArgs e)
        {
            button_OK.Enabled = textBox_KeyCode.Text.Length == 2;
        }
    }
}
