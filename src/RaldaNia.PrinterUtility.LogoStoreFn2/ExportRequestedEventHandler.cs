/*
 * Callback signature, with no arguments, for an export request.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void ExportRequestedEventHandler();
}
