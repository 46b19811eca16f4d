/*
 * Callback signature carrying the dithering method the user has chosen.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void ChangeDitheringMethodRequestedHandler(DitheringMethod ditheringMethod);
}
