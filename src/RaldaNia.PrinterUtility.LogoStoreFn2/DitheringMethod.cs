/*
 * Names the two dithering choices Logo uses when it rebuilds its monochrome bitmap.
 */
using IBitmap = RaldaNia.Helpers.Imaging.IBitmap;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal enum DitheringMethod
    {
        Straight,               // Straight to Monochrome
        FloydSteignberg     // Floyd-Steinberg
    }
}
