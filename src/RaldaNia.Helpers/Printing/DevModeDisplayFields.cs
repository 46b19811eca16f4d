/*
 * Display-specific DEVMODE fields that share space with the printer fields through
 * DevModePrinterDisplayUnion.
 */
namespace RaldaNia.Helpers.Printing {
    public struct DevModeDisplayFields {
        public POINTL dmPosition;
        public uint dmDisplayOrientation;
        public uint dmDisplayFixedOutput;
    }
}
