using RaldaNia.Helpers.WizardControl;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    public interface IFactory
    {
        /// <summary>
        /// The wizard changes printerConnection as the user chooses; its View is shown by the caller.
        /// </summary>
        IWizard New_PrinterConnectionWizard(bool presentHelp, bool allowCancellation, IPrinterConnection printerConnection);
    }
}
