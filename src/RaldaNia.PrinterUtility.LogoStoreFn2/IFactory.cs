/*
 * Abstracts creation of the logo store's views, presenters, printer wrapper and key-code input
 * window, which callers such as LogoStoreFn2.Initialize reach through Factory.I. The presenter
 * creators return nothing, so a caller keeps only the view it made.
 */
using RaldaNia.PrinterUtility.LogoStoreFn2;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using IBitmap = RaldaNia.Helpers.Imaging.IBitmap;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal interface IFactory
    {
        ILogoStoreView New_LogoStoreView();
        ILogoEditorView New_LogoEditorView();
        void New_LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection);
        void New_LogoEditorPresenter(ILogoEditorView view, int maxPrintableWidth, int defPrintableWidth, ILogo logo, IPrinterConnection printerConnection);
        IPrinter New_Printer(IPrinterConnection printerConnection, ILogoStoreView view);
        InputKeyCodeWindow New_InputKeyCodeWindow();
    }
}
