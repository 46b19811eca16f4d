using System.Windows.Forms;

namespace RaldaNia.Helpers.InputBox
{
    /// <summary>
    /// Access to displaying input boxes.
    /// </summary>
    class InputBoxProvider : IInputBoxProvider
    {
        /// <summary>
        /// Show an input box to a user
        /// </summary>
        /// <param name="prompt">The prompt to show.</param>
        /// <param name="title">The title of the input box window.</param>
        /// <param name="defaultResponse">The default response of the box.</param>
        /// <param name="acceptsBlankResponse">Flag indicating if blank responces are acceptable input - true or false.</param>
        /// <param name="buttons">The input box's buttons.</param>
        /// <param name="response">The final response of the inputbox after the user clicks a button.</param>
        /// <returns>A DialogResult indicating which button the user clicked.</returns>
        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response)
        {
            // Allows up to 32767 input characters when the caller gives no limit.
            InputBox ib = new InputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, 32767);
            // Blocks until the user closes the box; Response and DialogResult are read after that.
            ib.ShowDialog();
            response = ib.Response;
            return ib.DialogResult;
        }

        /// <summary>
        /// Show an input box to a user
        /// </summary>
        /// <param name="prompt">The prompt to show.</param>
        /// <param name="title">The title of the input box window.</param>
        /// <param name="defaultResponse">The default response of the box.</param>
        /// <param name="acceptsBlankResponse">Flag indicating if blank responces are acceptable input - true or false.</param>
        /// <param name="buttons">The input box's buttons.</param>
        /// <param name="response">The final response of the inputbox after the user clicks a button.</param>
        /// <param name="amountOfInputCharacters">The amount of characters allowed to be entered.</param>
        /// <returns>A DialogResult indicating which button the user clicked.</returns>
        DialogResult IInputBoxProvider.ShowInputBox(string prompt, string title, string defaultResponse, bool acceptsBlankResponse, MessageBoxButtons buttons, out string response, uint amountOfInputCharacters)
        {
            // amountOfInputCharacters caps how many characters the user can type.
            InputBox ib = new InputBox(prompt, title, defaultResponse, acceptsBlankResponse, buttons, amountOfInputCharacters);
            ib.ShowDialog();
            response = ib.Response;
            return ib.DialogResult;
        }
    }
}
