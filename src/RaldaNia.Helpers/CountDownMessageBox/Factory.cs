/*
 * Builds a count-down message box from the given message, caption and timeout in seconds, then
 * shows its form modally and passes back the DialogResult once that form closes.
 */
using System.Windows.Forms;

namespace RaldaNia.Helpers.CountDownMessageBox
{
    public class Factory : IFactory
    {
        #region Singleton
        private Factory()
        {
        }
        /// <summary>
        /// Shared instance, typed as the interface; the constructor is private, so this field is
        /// the way outside code reaches the factory.
        /// </summary>
        public static IFactory I = new Factory();
        #endregion
        #region Implementation of IFactory
        DialogResult IFactory.New_CountDownMessageBox(string message, 
            string caption, int timeOutInSeconds)
        {
            ICountDownMessageBoxView messageBox = new CountDownMessageBoxView(message, 
                caption, timeOutInSeconds);
            return messageBox.Form.ShowDialog();
        }
        #endregion
    }
}
