using System;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Single place where this module creates its views, presenters and OS info, so they can be
    /// replaced behind IFactory.
    /// </summary>
    class Factory : IFactory
    {
        /// <summary>
        /// Shared factory instance; the private constructor keeps it the only one.
        /// </summary>
        static public IFactory I = new Factory();

        Factory()
        {
        }

        IPrimaryView IFactory.New_PrimaryView()
        {
            return new PrimaryView();
        }

        /// <summary>
        /// Create a PrimaryPresenter that will connect UI to Functionality.
        /// </summary>
        /// <param name="view">Primary View</param>
        /// <param name="printerListView">List of printers</param>
        /// <param name="installDriverView">Install driver UI</param>
        /// <param name="applicationSettings">Application settings</param>
        void IFactory.New_PrimaryPresenter(IPrimaryView view, IPrinterListView printerListView, IInstallDriverView installDriverView, IPrinterConnection applicationSettings)
        {
            // The presenter is not returned or stored here; it is expected to stay alive through
            // the view it connects to.
            new PrimaryPresenter(view, printerListView, installDriverView, applicationSettings);
        }

        IPaperSizesView IFactory.New_PaperSizeView()
        {
            return new PaperSizeView();
        }

        /// <summary>
        /// Creates a paper size dialog
        /// </summary>
        /// <param name="printerName"></param>
        void IFactory.New_PaperSizePresenter(String printerName, IWin32Window parent)
        {
            // The presenter is created and left to run its dialog; nothing is returned to the
            // caller.
            new PaperSizePresenter(printerName, parent);
        }

        /// <summary>
        /// Wrapped behind the factory so callers can be given a different OS version when tested.
        /// </summary>
        OperatingSystem IFactory.OSVersionProvider()
        {
            return System.Environment.OSVersion;
        }

        /// <summary>
        /// Create an install driver view.
        /// </summary>
        /// <returns></returns>
        RaldaNia.PrinterUtility.PrinterUtilityFn.IInstallDriverView IFactory.New_InstallDriverView()
        {
            return new InstallDriverView();
        }

        RaldaNia.PrinterUtility.PrinterUtilityFn.IPrinterListView IFactory.New_PrinterListView()
        {
            return new PrinterListView();
        }
    }
}
