using System.Drawing;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// A paper size (Windows form) of a printer; size in thousandths of a millimetre.
    /// </summary>
    class FormInfo
    {
        public string name;
        public Size size;
        public bool CanBeModified;
    }
}
