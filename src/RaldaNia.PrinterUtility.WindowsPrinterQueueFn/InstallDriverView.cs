/*
 * Holds two panels, one about installing a driver and one about COM port settings, and passes each
 * panel's button click to subscribers through the IInstallDriverView events. The caller that holds
 * the interface decides what shows: each Show method toggles one panel, and InvisibleDisplay hides
 * both.
 */
using System;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.StatusDisplay;
using RaldaNia.UACHelper;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    public partial class InstallDriverView : UserControl, IInstallDriverView
    {
        private event ConfigureComSettingsEventHandler configureComSettingsEvent;
        private event InstallDriverEventHandler installDriverEvent;

        public InstallDriverView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because both buttons are only created there.
            UACHelper.UACHelper.I.SetButtonWithUACShield(button_ConfigureCom);
            UACHelper.UACHelper.I.SetButtonWithUACShield(button_InstallDriver);
        }

        /// <summary>
        /// Explicit implementation means subscribers can reach these events only through the
        /// interface, but the handlers land in the private events that the click methods raise.
        /// </summary>
        event ConfigureComSettingsEventHandler IInstallDriverView.configureComSettingsEvent
        {
            add { configureComSettingsEvent += value; }
            remove { configureComSettingsEvent -= value; }
        }
        event InstallDriverEventHandler IInstallDriverView.installDriverEvent
        {
            add { installDriverEvent += value; }
            remove { installDriverEvent -= value; }
        }
        Control IInstallDriverView.View => this;

        /// <summary>
        /// The logic is inverted: the install prompt shows when installed is false. The COM panel
        /// below shows when its flag is true.
        /// </summary>
        void IInstallDriverView.ShowDriverInstalledDisplay(bool installed) =>
            panel_InstallDriver.Visible = !installed;

        void IInstallDriverView.ShowComPortSettingsMismatchDisplay(bool mismatched)=>
            panel_ConfigureCom.Visible = mismatched;
        void IInstallDriverView.InvisibleDisplay()
        {
            panel_ConfigureCom.Visible = false;
            panel_InstallDriver.Visible = false;
        }
        /// <summary>
        /// A handler must be attached through the interface before a click, or invoking the empty
        /// event throws.
        /// </summary>
        private void button_ConfigureCom_Click(object sender, EventArgs e) => configureComSettingsEvent();

        private void button_InstallDriver_Click(object sender, EventArgs e) => installDriverEvent();
    }
}
