using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.TextSearchFn.CommandClass
{
    /// <summary>
    /// The printer side of a macro row: the bytes it adds to the macro.
    /// </summary>
    interface ICommand
    {
        PrinterEmulation Emulation { set; }

        byte[] MacroCommand { get; }

        int Length { get; }

        byte[] MacroDescriptionCommand { get; }
    }
}
