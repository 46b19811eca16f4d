/*
 * Callback signature, with no arguments, for a request to add a logo.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void AddLogoRequestedEventHandler();
}
