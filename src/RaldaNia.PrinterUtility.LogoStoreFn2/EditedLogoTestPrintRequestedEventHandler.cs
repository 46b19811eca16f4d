/*
 * Callback signature, with no arguments, for test-printing the edited logo.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void EditedLogoTestPrintRequestedEventHandler();
}
