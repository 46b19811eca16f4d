/*
 * Callback signature passing the WinForms label-edit arguments when a key code is edited.
 */
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void EditKeyCodeRequestedEventHandler(LabelEditEventArgs e);
}
