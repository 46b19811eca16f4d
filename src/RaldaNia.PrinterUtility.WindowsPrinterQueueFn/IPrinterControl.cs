/*
 * Declares the Windows printing tasks of the queue function, each on a printer named by a string.
 * These tasks manage queues, sharing and the default printer, and they run test prints. They also
 * handle COM port default settings, paper forms and driver installation.
 */
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// The Windows printing tasks of this plug-in (see PrinterControl).
    /// </summary>
    interface IPrinterControl
    {
        void RenamePrinter(string printerName, string newName);
        void OpenProperties(string printerName);
        void OpenQueue(string printerName);
        bool IsDriverInstalled(PrinterModel model);
        void AddPrinter(string printerName, string portName, PrinterModel model);
        /// <summary>
        /// Takes a port and a printer model, and returns the names of the printers that match them.
        /// </summary>
        string[] GetPrinterNames(string portName, PrinterModel model);
        void DeletePrinter(string printerName);
        bool IsInUse(string printerName);
        void PerformTestPrint(string printerName);
        void SharePrinter(string printerName, string shareName, bool share);
        bool IsPrinterShared(string printerName);
        void SetDefaultPrinter(string printerName);
        string GetDefaultPrinter();
        bool IsDefaultPrinter(string printerName);
        /// <summary>
        /// Port settings are passed in and returned as one string for each port.
        /// </summary>
        void SetDefaultComConfig(string port, string settings);
        string GetDefaultComConfig(string port);
        /// <summary>
        /// FormInfo sizes are in thousandths of a millimetre, while the paper sizes view works in
        /// millimetres.
        /// </summary>
        FormInfo[] GetFormInfo(string printerName);
        void AddForm(string printerName, FormInfo form);
        void SetForm(string printerName, FormInfo form);
        void DeleteForm(string printerName, string formName);
        Helpers.Process.IProcess InstallDriver(PrinterModel model);
    }
}
