/*
 * Contract for showing a message box with text, caption, buttons and icon, either without an
 * owner, owned by a parent window, or at a given screen point.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.Helpers.MsgBox
{
    public interface IMsgBoxProvider
    {
        DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        DialogResult Show(IWin32Window parentWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        DialogResult Show(Point location, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
    }
}
