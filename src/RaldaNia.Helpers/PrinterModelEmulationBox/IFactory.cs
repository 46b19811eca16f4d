/*
 * Declares a factory building the printer model and emulation view from choice lists.
 */
namespace RaldaNia.Helpers.PrinterModelEmulationBox
{
    public interface IFactory
    {
        IPrinterModelEmulationBoxView New_PrinterModelEmulationBox(string[] printerModels, string[] emulations);
    }
}
