/*
 * Callback signature carrying the target file name for exporting the edited logo.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void EditedLogoExportRequestedEventHandler(string filename);
}
