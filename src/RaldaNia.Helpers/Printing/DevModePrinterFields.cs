/*
 * Printer-specific DEVMODE fields, eight shorts, overlaid with the display fields in
 * DevModePrinterDisplayUnion.
 */
namespace RaldaNia.Helpers.Printing {
    public struct DevModePrinterFields {
        public short dmOrientation;
        public short dmPaperSize;
        public short dmPaperLength;
        public short dmPaperWidth;
        public short dmScale;
        public short dmCopies;
        public short dmDefaultSource;
        public short dmPrintQuality;
    }
}
