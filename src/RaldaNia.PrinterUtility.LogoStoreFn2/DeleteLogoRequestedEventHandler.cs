/*
 * Callback signature, with no arguments, for a logo deletion request.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void DeleteLogoRequestedEventHandler();
}
