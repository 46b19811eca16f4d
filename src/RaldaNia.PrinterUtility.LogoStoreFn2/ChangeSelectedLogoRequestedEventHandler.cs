/*
 * Callback signature, with no arguments, for changing the selected logo.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2 {
    internal delegate void ChangeSelectedLogoRequestedEventHandler();
}
