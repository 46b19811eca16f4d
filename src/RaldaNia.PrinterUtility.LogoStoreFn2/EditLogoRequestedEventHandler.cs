/*
 * Callback signature, with no arguments, for a request to edit a logo.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void EditLogoRequestedEventHandler();
}
