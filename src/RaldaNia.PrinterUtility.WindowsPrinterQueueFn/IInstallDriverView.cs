using System.Windows.Forms;
using RaldaNia.PrinterUtility.StatusDisplay;

namespace RaldaNia.PrinterUtility.StatusDisplay
{
    public delegate void ConfigureComSettingsEventHandler();
    public delegate void InstallDriverEventHandler();
}

namespace RaldaNia.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Offers to install the model's driver and to set the COM port's default settings.
    /// </summary>
    public interface IInstallDriverView
    {
        event ConfigureComSettingsEventHandler configureComSettingsEvent;
        event InstallDriverEventHandler installDriverEvent;
        Control View { get; }
        void ShowDriverInstalledDisplay(bool installed);
        void ShowComPortSettingsMismatchDisplay(bool mismatched);
        void InvisibleDisplay();
    }
}
