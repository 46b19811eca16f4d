/*
 * Callback signature, with no arguments, for deleting a stored logo.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void DeleteStoredLogoRequestedEventHandler();
}
