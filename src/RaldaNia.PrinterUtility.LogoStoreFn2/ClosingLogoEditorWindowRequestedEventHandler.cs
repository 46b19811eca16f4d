/*
 * Callback signature for closing the editor, saying whether to save changes.
 */
namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal delegate void ClosingLogoEditorWindowRequestedEventHandler(bool saveChangeToLogo);
}
