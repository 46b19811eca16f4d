using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    delegate void FirstTimeEnteringFnEventHandler();

    /// <summary>
    /// The plug-in's display: it hosts one sub-view at a time.
    /// </summary>
    interface IPrimaryView
    {
        Control View { get; }
        event FirstTimeEnteringFnEventHandler firstTimeEnteringEvent;
        void SetDisplay(Control display);
    }
}
