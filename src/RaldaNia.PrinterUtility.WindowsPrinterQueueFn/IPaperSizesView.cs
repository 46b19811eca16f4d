/*
 * Declares the paper size dialog of one printer. The view raises events to save, add or delete a
 * named size and to report the add fields as they are typed. Through the other members, the list
 * and the fields can be filled and cleared, adding can be switched on or off, and a message box
 * can be shown.
 */
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Height comes before width here, as in the add event, but not in the changed event.
    /// </summary>
    delegate void SavePaperSizeEventHandler(string name, float height, float width);
    delegate void AddPaperSizeEventHandler(string name, float height, float width);
    delegate void DeletePaperSizeEventHandler(string name);
    /// <summary>
    /// Carries the raw field text, width before height, not parsed numbers.
    /// </summary>
    delegate void paperSizeChangedEventHandler(string name, string width, string height);

    /// <summary>
    /// The paper sizes (forms) dialog of one printer; sizes in millimetres.
    /// </summary>
    interface IPaperSizesView
    {
        event SavePaperSizeEventHandler savePaperSizeEvent;
        event AddPaperSizeEventHandler addPaperSizeEvent;
        event DeletePaperSizeEventHandler deletePaperSizeEvent;
        event paperSizeChangedEventHandler paperSizeChangedEvent;
        bool AddPaperSizeEnabled { set; }
        void Show(IWin32Window parent);
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        /// <summary>
        /// Takes height before width, the same order as the save and add events.
        /// </summary>
        void AddForm(string name, float height, float width);
        void ClearAddPaperSizes();
        void Clear();
    }
}
