using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // The code holds no table of its own for this model: it takes Printer_TUP500's entries.
    internal class Printer_TSP800II : Printer_TUP500
    {
        public Printer_TSP800II(IPrinterConnection printerConnection) : base(printerConnection) { }
    }
}
