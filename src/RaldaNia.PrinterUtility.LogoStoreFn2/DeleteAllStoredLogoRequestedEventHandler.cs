/*
 * Callback signature, with no arguments, for deleting all stored logos.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void DeleteAllStoredLogoRequestedEventHandler();
}
