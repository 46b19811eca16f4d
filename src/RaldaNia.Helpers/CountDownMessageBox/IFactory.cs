/*
 * Declares a call taking message, caption and a timeout in seconds, returning a DialogResult.
 */
using System.Windows.Forms;

namespace RaldaNia.Helpers.CountDownMessageBox
{
    public interface IFactory
    {
        DialogResult New_CountDownMessageBox(string message, string caption, int timeOutInSeconds);
    }
}
