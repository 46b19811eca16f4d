/*
 * Callback signature carrying the requested new width for a resize.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void ChangeSizeRequestedHandler(int newWidth);
}
