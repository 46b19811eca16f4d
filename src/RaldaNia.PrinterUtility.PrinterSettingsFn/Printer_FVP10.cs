using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // The code holds no table of its own for this model: it takes Printer_TUP500's entries.
    internal class Printer_FVP10 : Printer_TUP500
    {
        public Printer_FVP10(IPrinterConnection printerConnection) : base(printerConnection) { }
    }
}
