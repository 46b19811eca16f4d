/*
 * Declares the printer model view, which reports model and emulation choices by name through
 * separate subscribed handlers. The presenter lists the models and shows a chosen model's
 * description, its supported emulations and the selected emulation.
 */
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    internal delegate void PrinterModelSelectedEventHandler(string name);

    internal delegate void PrinterEmulationSelectedEventHandler(string name);

    internal interface IPrinterModelView
    {
        void SubscribePrinterModelSelectedEvent(PrinterModelSelectedEventHandler handler);

        void SubscribePrinterEmulationSelectedEvent(PrinterEmulationSelectedEventHandler handler);

        Control View
        {
            get;
        }

        void DisplaySelectablePrinterModels(string[] names);

        void DisplaySelectedPrinterModel(string name, string description, string[] supportedPrinterEmulations, string selectedPrinterEmulation);
    }
}
