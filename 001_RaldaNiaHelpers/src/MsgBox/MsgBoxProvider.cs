using System.Windows.Forms;
using System.Drawing;

namespace RaldaNia.Helpers.MsgBox
{
	class MsgBoxProvider : IMsgBoxProvider
	{
		DialogResult IMsgBoxProvider.Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			RaldaNia.Helpers.MsgBox.MsgBox msgBox = new RaldaNia.Helpers.MsgBox.MsgBox(text, caption, buttons, icon);
			msgBox.ShowDialog();

			return msgBox.DialogResult;
		}

		/// <summary>
		/// Modal over parentWindow, so the box stays tied to that owner until closed.
		/// </summary>
		DialogResult IMsgBoxProvider.Show(IWin32Window parentWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			RaldaNia.Helpers.MsgBox.MsgBox msgBox = new RaldaNia.Helpers.MsgBox.MsgBox(text, caption, buttons, icon);
			msgBox.ShowDialog(parentWindow);

			return msgBox.DialogResult;
		}

		/// <summary>
		/// Modeless: Show returns at once, and the location is applied after the box is already on
		/// screen. The result is read without waiting for a button press.
		/// </summary>
		DialogResult IMsgBoxProvider.Show(Point centerlocation, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			RaldaNia.Helpers.MsgBox.MsgBox msgBox = new RaldaNia.Helpers.MsgBox.MsgBox(text, caption, buttons, icon);
			msgBox.Show();
			msgBox.Location = centerlocation;

			return msgBox.DialogResult;
		}
	}
}
