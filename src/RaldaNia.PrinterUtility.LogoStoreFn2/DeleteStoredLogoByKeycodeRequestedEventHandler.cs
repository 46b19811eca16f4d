/*
 * Callback signature, with no arguments, for deleting stored logos by key code.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void DeleteStoredLogoByKeycodeRequestedEventHandler();
}
