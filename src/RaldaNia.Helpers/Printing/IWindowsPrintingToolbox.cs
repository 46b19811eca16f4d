using System.Drawing;
namespace RaldaNia.Helpers.Printing {
    /// <summary>
    /// Windows print spooler tasks. Failures of the native calls throw Win32Exception.
    /// An empty server name means the local machine.
    /// </summary>
    public interface IWindowsPrintingToolbox {
        /// <summary>
        /// An empty environment means the current one.
        /// </summary>
        DRIVER_INFO_6W[] EnumPrinterDrivers(string server, string environment);
        /// <summary>
        /// Adds a print queue on the port with the driver (print processor WinPrint, data type RAW).
        /// </summary>
        void AddPrinter(string printerName, string portName, string driverName);
        /// <summary>
        /// Level-2 information of every printer on the server.
        /// </summary>
        PRINTER_INFO_2W[] EnumPrinters(string server);
        /// <summary>
        /// Names of the printers that print to portName with driverName.
        /// </summary>
        string[] EnumPrinterNames(string server, string portName, string driverName);
        void DeletePrinter(string printerName);
        PRINTER_INFO_2W GetPrinter(string printerName);
        bool IsPrinterShared(string printerName);
        /// <summary>
        /// Settings of a serial port ("COM1" or "COM1:") as "baud,parity,data bits,stop bits,flow
        /// control", e.g. "9600,n,8,1,h": parity n/o/e/m/s, flow control h (hardware) or n (none).
        /// </summary>
        string GetDefaultComConfig(string port);
        /// <summary>
        /// Sizes are in thousandths of a millimetre.
        /// </summary>
        FORM_INFO_1W[] EnumForms(string printerName);
        void AddForm(string printerName, string formName, Size size);
        void SetForm(string printerName, string formName, Size size);
        void DeleteForm(string printerName, string formName);
    }
}
