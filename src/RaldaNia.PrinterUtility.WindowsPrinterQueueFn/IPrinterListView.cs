/*
 * Declares the printer list view of the Windows printer queue function. It sits in the
 * PrinterUtilityFn namespace, although this file is stored with that function. The view raises one
 * event for each user request, and most of these events carry the printer name. In return, the
 * list can be filled and cleared, rows can be renamed or removed, the selection can be set, each
 * printer's default and shared marks can be shown, and each button can be turned on or off. View
 * is the control that the host places on screen.
 */
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterUtilityFn
{
    public delegate void SelectedPrinterEventHandler(string printerName);
    /// <summary>
    /// Also carries the row index, which RenamePrinterAtIndex takes to rename that same row.
    /// </summary>
    public delegate void BeforeEditInformationEventHandler(string printerName, int rowIndex);
    public delegate void RenamePrinterOnWindowsPrinterQueueEventHandler(string printerName);
    public delegate void AddPrinterToWindowsPrinterQueueEventHandler();
    public delegate void DeletePrinterFromWindowsPrinterQueueEventHandler(string printerName);
    public delegate void TestPrintForPrinterEventHandler(string printerName);
    public delegate void OpenQueueForPrinterEventHandler(string printerName);
    public delegate void PropertiesForPrinterQueueEventHandler(string printerName);
    public delegate void SetDefaultPrinterEventHandler(string printerName);
    public delegate void OpenPaperSizeEventHandler(string printerName);
    public delegate void UpdateWindowsPrinterQueueEventHandler();
    public delegate void SharePrinterEventHandler(string printerName);

    /// <summary>
    /// The Windows print queues of the connected printer, with their default and shared marks.
    /// </summary>
    public interface IPrinterListView
    {
        event SelectedPrinterEventHandler selectedPrinterEvent;
        event BeforeEditInformationEventHandler beforeEditInformationEvent;
        event RenamePrinterOnWindowsPrinterQueueEventHandler renamePrinterOnWindowsPrinterQueueEvent;
        event AddPrinterToWindowsPrinterQueueEventHandler addPrinterToWindowsPrinterQueueEvent;
        event DeletePrinterFromWindowsPrinterQueueEventHandler deletePrinterFromWindowsPrinterQueueEvent;
        event TestPrintForPrinterEventHandler testPrintForPrinterEvent;
        event OpenQueueForPrinterEventHandler openQueueForPrinterEvent;
        event PropertiesForPrinterQueueEventHandler propertiesForPrinterQueueEvent;
        event SetDefaultPrinterEventHandler setDefaultPrinterEvent;
        event OpenPaperSizeEventHandler openPaperSizesEvent;
        event UpdateWindowsPrinterQueueEventHandler updateWindowsPrinterQueueEvent;
        event SharePrinterEventHandler sharePrinterEvent;
        /// <summary>
        /// Each button flag can be both read and set.
        /// </summary>
        bool AddButtonEnabled { get; set; }
        bool TestPrintButtonEnabled { get; set; }
        bool PropertiesButtonEnabled { get; set; }
        bool QueueButtonEnabled { get; set; }
        bool DeleteButtonEnabled { get; set; }
        bool PaperSizeButtonEnabled { get; set; }
        bool SetDefaultButtonEnabled { get; set; }
        void SetDefaultPrinter(string defaultPrinter);
        /// <summary>
        /// The shared and default marks are given for each printer as it is added.
        /// </summary>
        void AddPrinter(string printerName, bool isShared, bool isDefault);
        void ClearAllPrinters();
        /// <summary>
        /// This property can be read and set, so the current selection can be both queried and
        /// moved.
        /// </summary>
        string SelectedPrinter { get; set; }
        void DeletePrinter(string name);
        /// <summary>
        /// Renames the row at an index, the same kind of index that the before-edit event carries.
        /// </summary>
        void RenamePrinterAtIndex(string name, int index);
        Control View { get; }
    }
}
