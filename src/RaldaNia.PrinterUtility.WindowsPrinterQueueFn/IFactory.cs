/*
 * Declares how the Windows printer queue function creates its views and presenters, and where it
 * gets the operating system version. The presenter methods return void, so the caller receives no
 * presenter object from them.
 */
using System;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    interface IFactory
    {
        IPrimaryView New_PrimaryView();
        void New_PrimaryPresenter(IPrimaryView view, IPrinterListView printerListView, IInstallDriverView installDriverView, IPrinterConnection applicationSettings);
        IPaperSizesView New_PaperSizeView();
        void New_PaperSizePresenter(String printerName, IWin32Window parent);
        OperatingSystem OSVersionProvider();
        IInstallDriverView New_InstallDriverView();
        IPrinterListView New_PrinterListView();
    }
}
