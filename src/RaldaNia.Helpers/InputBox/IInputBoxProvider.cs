/*
 * Contract for showing a text input box that returns the dialog result and hands the entered text
 * back through an out parameter, optionally with a character count.
 */
using System.Windows.Forms;

namespace RaldaNia.Helpers.InputBox
{
	public interface IInputBoxProvider
	{
		DialogResult ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response);
		DialogResult ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response, uint amountOfInputCharacters);
	}
}
