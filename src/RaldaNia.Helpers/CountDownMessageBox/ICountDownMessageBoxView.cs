/*
 * Internal view contract exposing the Windows Forms form behind a count-down message box.
 */
using System.Windows.Forms;

namespace RaldaNia.Helpers.CountDownMessageBox
{
    internal interface ICountDownMessageBoxView
    {
        Form Form { get; }

    }
}
