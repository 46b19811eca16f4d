using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // The code holds no table of its own for this model: it takes Printer_TUP500's entries.
    internal class Printer_TUP900withPresenter : Printer_TUP500
    {
        public Printer_TUP900withPresenter(IPrinterConnection printerConnection) : base(printerConnection) { }
    }
}
