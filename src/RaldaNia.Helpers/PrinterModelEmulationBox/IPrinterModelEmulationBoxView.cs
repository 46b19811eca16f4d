/*
 * View contract exposing its form plus the chosen printer model, emulation, port and port
 * settings, all as strings.
 */
using System.Windows.Forms;

namespace RaldaNia.Helpers.PrinterModelEmulationBox
{
    public interface IPrinterModelEmulationBoxView
    {

        Form Form { get; }

        string PrinterModel { get; set; }

        string PrinterEmulation { get; set; }

        string Port { get; set; }

        string PortSettings { get; set; }


    }
}
