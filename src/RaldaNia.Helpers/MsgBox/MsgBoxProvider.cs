/*
 * Shows the custom MsgBox form modally and returns the button the user pressed. It has three
 * variants: one with no owner, one with an owner window, and one at a fixed screen location.
 */
using System.Windows.Forms;
using System.Drawing;

namespace RaldaNia.Helpers.MsgBox
{
	class MsgBoxProvider : IMsgBoxProvider
	{
		DialogResult IMsgBoxProvider.Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// The using block disposes the form after it closes. DialogResult is read inside the
			// block, before disposal, so the caller still gets it.
			using (RaldaNia.Helpers.MsgBox.MsgBox msgBox = new RaldaNia.Helpers.MsgBox.MsgBox(text, caption, buttons, icon))
			{
				msgBox.ShowDialog();

				return msgBox.DialogResult;
			}
		}

		DialogResult IMsgBoxProvider.Show(IWin32Window parentWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (RaldaNia.Helpers.MsgBox.MsgBox msgBox = new RaldaNia.Helpers.MsgBox.MsgBox(text, caption, buttons, icon))
			{
				msgBox.ShowDialog(parentWindow);

				return msgBox.DialogResult;
			}
		}

		/// <summary>
		/// Modal at the given location, so the result is the button the user pressed.
		/// </summary>
		DialogResult IMsgBoxProvider.Show(Point location, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (RaldaNia.Helpers.MsgBox.MsgBox msgBox = new RaldaNia.Helpers.MsgBox.MsgBox(text, caption, buttons, icon))
			{
				// Without Manual, Windows Forms ignores the Location set before the form is shown.
				msgBox.StartPosition = FormStartPosition.Manual;
				msgBox.Location = location;
				msgBox.ShowDialog();

				return msgBox.DialogResult;
			}
		}
	}
}
