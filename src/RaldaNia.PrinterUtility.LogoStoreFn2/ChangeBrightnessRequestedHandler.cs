/*
 * Callback signature carrying the new brightness value as an integer.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void ChangeBrightnessRequestedHandler(int newBrightness);
}
