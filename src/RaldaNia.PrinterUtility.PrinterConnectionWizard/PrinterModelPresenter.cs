/*
 * Connects a printer model view to the IPrinterConnection through the enum mapper classes, which
 * translate between enum values and display strings. The model list is filled once. Each model
 * change stores the mapped enum and redraws the selected model, its MapDriver text and the
 * emulation list with the stored emulation, while emulation changes are only stored.
 */
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    /// <summary>
    /// Lists PrinterModelEnumMapper's models; the code names no emulation list per model, so every
    /// emulation of PrinterEmulationEnumMapper is offered for each.
    /// </summary>
    internal class PrinterModelPresenter
    {
        IPrinterModelView view;
        IPrinterConnection printerConnection;

        public PrinterModelPresenter(IPrinterModelView view, IPrinterConnection printerConnection)
        {
            this.view = view;
            this.printerConnection = printerConnection;
            // Handlers are subscribed before the first display, and the view's updatingDisplay
            // flag keeps that display from calling them back.
            view.SubscribePrinterModelSelectedEvent(WhenPrinterModelSelected);
            view.SubscribePrinterEmulationSelectedEvent(WhenPrinterEmulationSelected);
            view.DisplaySelectablePrinterModels(PrinterModelEnumMapper.Values);
            DisplaySelectedPrinterModel();
        }

        void DisplaySelectedPrinterModel()
        {
            PrinterModel model = printerConnection.PrinterModel;
            view.DisplaySelectedPrinterModel(PrinterModelEnumMapper.MapValue(model), PrinterModelEnumMapper.MapDriver(model),
                PrinterEmulationEnumMapper.Values, PrinterEmulationEnumMapper.MapValue(printerConnection.PrinterEmulation));
        }

        void WhenPrinterModelSelected(string name)
        {
            printerConnection.PrinterModel = PrinterModelEnumMapper.MapValue(name);
            // Redrawn so that the text under the model list matches the new model; the emulation
            // list is rebuilt with the emulation stored so far, which is not changed here.
            DisplaySelectedPrinterModel();
        }

        void WhenPrinterEmulationSelected(string name)
        {
            // Only stored: an emulation choice does not change the model or redraw the view.
            printerConnection.PrinterEmulation = PrinterEmulationEnumMapper.MapValue(name);
        }
    }
}
