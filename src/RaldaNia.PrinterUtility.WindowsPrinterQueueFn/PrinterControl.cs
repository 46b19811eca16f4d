/*
	file	PrinterControl.cs

    This class implements the IPrinterControl interface and provides the actual
    execution of commands to Windows.
    
    All actual commands to the Printing API should be
    done in this class and not in PrimaryPresenter

    PrimaryPresenter handles the user interaction and
    PrinterControl is supposed to execute those commands.
*/
using System;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using RaldaNia.Helpers.WindowControl;
using RaldaNia.Helpers.Process;
using RaldaNia.Helpers.Printing;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.UACHelper;
using RaldaNia.Helpers.Management;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// All Windows printing calls go through this class, so views and presenters can be tested
    /// against IPrinterControl without touching the spooler.
    /// </summary>
    class PrinterControl : IPrinterControl
    {
        /// <summary>
        /// Single shared instance; the private constructor below keeps callers from creating
        /// another one.
        /// </summary>
        static public IPrinterControl I = new PrinterControl();

        /// <summary>
        /// Singelton Constructor. classes is always accessed by IPrinterControl.I
        /// </summary>
        PrinterControl()
        {
        }

        /// <summary>
        /// Renames an existing printer.
        /// </summary>
        /// <param name="printerName">Printer to rename</param>
        /// <param name="newName">New printer Name</param>
        void IPrinterControl.RenamePrinter(string printerName, string newName)
        {
            // WQL string literals treat backslash as an escape, so a network name like
            // \\server\printer must have each backslash doubled before quoting.
            printerName = printerName.Replace("\\", "\\\\");
            // Escapes embedded double quotes so the name cannot end the quoted WQL literal early;
            // the backslash step must run first or these added backslashes would be doubled too.
            printerName = printerName.Replace("\"", "\\\"");
            var queryPrinter = "select * from Win32_Printer where Name =\"" + printerName + "\"";

            IManagementObject query = Helpers.Management.Factory.I.New_ManagementObject(queryPrinter);

            // Invoking RenamePrinter remote method
            var result = query.InvokeMethod("RenamePrinter", new object[] { newName });

            // The WMI method returns a uint status where zero means success; any other code
            // becomes an exception with no message, so callers only learn that the rename failed.
            if ((uint)result != 0)
                throw new Exception();
        }

        /// <summary>
        /// Opens a printers properties.
        /// If the properties are already open bring them to foreground.
        /// </summary>
        /// <param name="printerName"></param>
        void IPrinterControl.OpenProperties(string printerName)
        {
            // Any failure to find, restore or launch the properties window is swallowed, so this
            // method never reports an error to the caller.
            try
            {
                // The window is found by its title, "<printer> " plus the localized properties
                // title, so this only matches when the UI language matches the resource string.
                var propertiesWindow = Helpers.WindowControl.Factory.I.New_ManagedWindow(printerName + " " + Resources1.PROPERTIES_TITLE);
                if (propertiesWindow == null)
                    this.StartPropertiesProcess(printerName);
                else
                {
                    // Restore before bringing to front, so a minimized dialog is actually shown
                    // rather than just focused.
                    propertiesWindow.SetWindowStateNormal();
                    propertiesWindow.SetWindowToForeground();
                }
            }
            catch
            {
            }
        }

        void IPrinterControl.OpenQueue(string printerName)
        {
            var starter = Helpers.Process.Factory.I.New_ProcessStarter();

            //Get the path of the currently executing code (DLL) and then combine the name of the EXE that we want started
            var launcherLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // The launcher exe must sit next to this assembly; its location is taken from this DLL
            // rather than from the process's startup folder.
            launcherLocation += "\\RaldaNia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            // The "@" and quote escaping matches the PrintUIEntry command-line rules; without it a
            // name with those characters would be split or misread by printui.
            printerName = printerName.Replace("@", "\\@");
            printerName = printerName.Replace("\"", "\\\"");
            // /o opens the print queue window for the named printer.
            WaitForLauncher(starter.LaunchExecutable(launcherLocation, "printui.dll,PrintUIEntry /o /n \"" + printerName + "\"", ""), 3000);
        }

        bool IPrinterControl.IsDriverInstalled(PrinterModel model)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();

            // Empty server and environment strings list the drivers on the local machine.
            var drivers = toolbox.EnumPrinterDrivers("", "");
            foreach (var driver in drivers)
            {
                // The model is mapped to its Windows driver name, which must exactly match the
                // installed driver's name, case included.
                if (driver.pName == WindowsPrinterDriverNameMapper.MapValue(model))
                    return true;
            }
            return false;
        }

        void IPrinterControl.AddPrinter(string printerName, string portName, PrinterModel model)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            toolbox.AddPrinter(printerName, SpoolerPortName(toolbox, portName), WindowsPrinterDriverNameMapper.MapValue(model));
        }

        string[] IPrinterControl.GetPrinterNames(string portName, PrinterModel model)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            return toolbox.EnumPrinterNames("", SpoolerPortName(toolbox, portName), WindowsPrinterDriverNameMapper.MapValue(model));
        }

        /// <summary>
        /// A "USBPRN:&lt;queue name&gt;" port name stands for the spooler port of that queue; other
        /// port names are the spooler's own.
        /// </summary>
        private static string SpoolerPortName(IWindowsPrintingToolbox toolbox, string portName)
        {
            if (portName.StartsWith("USBPRN:"))
                return toolbox.GetPrinter(portName.Substring("USBPRN:".Length)).pPortName;
            return portName;
        }

        void IPrinterControl.DeletePrinter(string printerName)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            toolbox.DeletePrinter(printerName);
        }

        bool IPrinterControl.IsInUse(string printerName)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            var info = toolbox.GetPrinter(printerName);
            // Counts as in use only when jobs are queued and the printer reports no status flags;
            // a printer in an error state with jobs returns false.
            return (info.cJobs > 0 && info.Status == 0);
        }

        void IPrinterControl.PerformTestPrint(string printerName)
        {
            var starter = Helpers.Process.Factory.I.New_ProcessStarter();

            var launcherLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            launcherLocation += "\\RaldaNia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            printerName = printerName.Replace("@", "\\@");
            printerName = printerName.Replace("\"", "\\\"");
            // /k prints the Windows test page to the named printer.
            WaitForLauncher(starter.LaunchExecutable(launcherLocation, "printui.dll,PrintUIEntry /k /n \"" + printerName + "\"", ""), Timeout.Infinite);
        }

        void IPrinterControl.SharePrinter(string printerName, string shareName, bool share)
        {
            // Sharing changes system settings, so it is handed to the UAC helper instead of being
            // done in this process.
            UACHelper.UACHelper.I.SharePrinter(printerName, shareName, share);

        }

        bool IPrinterControl.IsPrinterShared(string printerName)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            return toolbox.IsPrinterShared(printerName);

        }

        /// <summary>
        /// Sets a printer as default printer.
        /// </summary>
        /// <param name="printerName"></param>
        void IPrinterControl.SetDefaultPrinter(string printerName)
        {
            // Same WQL escaping as RenamePrinter: backslashes first, then quotes.
            printerName = printerName.Replace("\\", "\\\\");
            printerName = printerName.Replace("\"", "\\\"");
            var queryPrinter = "select * from Win32_Printer where Name =\"" + printerName + "\"";

            // The WMI return value is not checked, so a failed change shows up only as the default
            // printer not changing.
            IManagementObject query = Helpers.Management.Factory.I.New_ManagementObject(queryPrinter);

            //invoke SetAsDefaultPrinter using WMI
            query.InvokeMethod("SetDefaultPrinter", new object[] { });
        }

        /// <summary>
        /// Return the current default printer.
        /// </summary>
        /// <returns> The name of the defalt printer.</returns>
        string IPrinterControl.GetDefaultPrinter()
        {
            // A new PrintDocument starts on the current default printer, so its printer name is
            // the default printer's name.
            return new PrintDocument().PrinterSettings.PrinterName;
        }

        /// <summary>
        /// Check if printer is the default printer.
        /// </summary>
        /// <param name="printerName">Printer name to check</param>
        bool IPrinterControl.IsDefaultPrinter(string printerName)
        {
            String defaultPrinterName = new PrintDocument().PrinterSettings.PrinterName;
            // Exact, case-sensitive comparison against the current default name.
            if (printerName == defaultPrinterName)
                return true;
            return false;
        }

        /// <summary>
        /// Sets default settings for a Com port.
        /// The change affects the system wide settings that is covering all devices on the computer.
        /// </summary>
        /// <param name="port">a com port, like COM1:</param>
        /// <param name="settings">the settings to set for the port, see win32 API function SetDefaultCommConfig</param>
        void IPrinterControl.SetDefaultComConfig(string port, string settings)
        {
            // System-wide COM settings need elevation, so this goes through the UAC helper.
            UACHelper.UACHelper.I.SetDefaultComConfig(port, settings);
        }

        /// <summary>
        /// Gets the default com config string for the given com port.
        /// </summary>
        /// <param name="port">a com port, like COM1:</param>
        /// <returns>com settings string.</returns>
        string IPrinterControl.GetDefaultComConfig(string port)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            return toolbox.GetDefaultComConfig(port);
        }

        /// <summary>
        /// Gets a list of the form names compatible with printerName.
        /// </summary>
        /// <param name="printerName"></param>
        /// <returns></returns>
        FormInfo[] IPrinterControl.GetFormInfo(string printerName)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            FORM_INFO_1W[] forms = toolbox.EnumForms(printerName);
            FormInfo[] info = new FormInfo[forms.Length];
            for (int i = 0; i < forms.Length; i++)
            {
                info[i] = new FormInfo();
                info[i].name = forms[i].pName;
                // Size is copied straight from the form's cx and cy fields, with no unit
                // conversion.
                info[i].size = new Size(forms[i].Size.cx, forms[i].Size.cy);
                // Built-in forms are flagged FORM_BUILTIN and cannot be changed or deleted; only
                // user-defined forms are marked as editable.
                info[i].CanBeModified = ((forms[i].Flags & FormFlags.FORM_BUILTIN) != FormFlags.FORM_BUILTIN);
            }
            return info;
        }

        /// <summary>
        /// Adds a new form.
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="form"></param>
        void IPrinterControl.AddForm(string printerName, FormInfo form)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            toolbox.AddForm(printerName, form.name, form.size);
        }

        /// <summary>
        /// Sets a new size for the given form.
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="form"></param>
        void IPrinterControl.SetForm(string printerName, FormInfo form)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            toolbox.SetForm(printerName, form.name, form.size);
        }

        /// <summary>
        /// Deletes the given form.
        /// </summary>
        /// <param name="printerName"></param>
        /// <param name="formName"></param>
        void IPrinterControl.DeleteForm(string printerName, string formName)
        {
            var toolbox = Helpers.Printing.Factory.I.New_WindowsPrintingToolbox();
            toolbox.DeleteForm(printerName, formName);
        }

        /// <summary>
        /// Starts up the process for installing printer drivers.
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        Helpers.Process.IProcess IPrinterControl.InstallDriver(PrinterModel model)
        {
            // The returned OS version is not used here.
            Factory.I.OSVersionProvider();
            // Driver folders are found next to the application's exe, not next to this DLL, so the
            // two may live in different folders.
            String driverPath = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Application.ExecutablePath));

            // An unlisted model leaves this empty, so the launcher is started with no printui
            // arguments.
            String driver = "";

            if (model == PrinterModel.TSP800)
                driver = "printui.dll,PrintUIEntry /ia /m \"Star TSP800 (TSP847)\" /f \"" + driverPath + "\\Star TSP800\\smjt847.inf\"";
            else if (model == PrinterModel.TSP800II)
                driver = "printui.dll,PrintUIEntry /ia /m \"Star TSP800II (TSP847II)\" /f \"" + driverPath + "\\Star TSP800II (TSP847II)\\smjt847ii.inf\"";
            else if (model == PrinterModel.FVP10)
                driver = "printui.dll,PrintUIEntry /ia /m \"Star FVP10\" /f \"" + driverPath + "\\Star FVP10\\smjf10.inf\"";

            else if (model == PrinterModel.SP500_Cutter)
                driver = "printui.dll,PrintUIEntry /ia /m \"Star SP500 Cutter (SP542)\" /f \"" + driverPath + "\\Star SP500\\smjs500.inf\"";

            else if (model == PrinterModel.SP500_TearBar)
                driver = "printui.dll,PrintUIEntry /ia /m \"Star SP500 TearBar (SP512)\" /f \"" + driverPath + "\\Star SP500\\smjs500.inf\"";

            else if (model == PrinterModel.SP700_Cutter_9w)
            {
                // The combined SP700 inf is used when it is there; otherwise each SP700 model
                // falls back to its own subfolder and inf. The SP712, SP747 and SP717 branches
                // below work the same way.
                String SP742driverPath = driverPath + "\\Star SP700\\smjs700.inf";
                bool SP700exists = File.Exists(SP742driverPath);
                if (!SP700exists)
                    SP742driverPath = driverPath + "\\Star SP700\\SP742\\smjs742.inf";
                // /ia installs a driver from the inf given by /f; the /m model name must match a
                // model listed in that inf exactly.
                driver = "printui.dll,PrintUIEntry /ia /m \"Star SP700 Cutter (SP742)\" /f \"" + SP742driverPath + "\"";
            }

            else if (model == PrinterModel.SP700_TearBar_9w)
            {
                String SP712driverPath = driverPath + "\\Star SP700\\smjs700.inf";
                bool SP700exists = File.Exists(SP712driverPath);
                if (!SP700exists)
                    SP712driverPath = driverPath + "\\Star SP700\\SP712\\smjs712.inf";
                driver = "printui.dll,PrintUIEntry /ia /m \"Star SP700 TearBar (SP712)\" /f \"" + SP712driverPath + "\"";
            }

            else if (model == PrinterModel.SP700_Cutter_18w)
            {
                String SP747driverPath = driverPath + "\\Star SP700\\smjs700.inf";
                bool SP700exists = File.Exists(SP747driverPath);
                if (!SP700exists)
                    SP747driverPath = driverPath + "\\Star SP700\\SP747\\smjs747.inf";
                driver = "printui.dll,PrintUIEntry /ia /m \"Star SP700 Cutter (SP747)\" /f \"" + SP747driverPath + "\"";
            }
            else if (model == PrinterModel.SP700_TearBar_18w)
            {
                String SP717driverPath = driverPath + "\\Star SP700\\smjs700.inf";
                bool SP700exists = File.Exists(SP717driverPath);
                if (!SP700exists)
                    SP717driverPath = driverPath + "\\Star SP700\\SP717\\smjs717.inf";
                driver = "printui.dll,PrintUIEntry /ia /m \"Star SP700 TearBar (SP717)\" /f \"" + SP717driverPath + "\"";
            }


            else if (model == PrinterModel.TSP650_Cutter)
                driver = "printui.dll,PrintUIEntry /ia /m \"Star TSP650 Cutter (TSP654)\" /f \"" + driverPath + "\\Star TSP650\\smjt650.inf\"";
            else if (model == PrinterModel.TSP650_TearBar)
                driver = "printui.dll,PrintUIEntry /ia /m \"Star TSP650 TearBar (TSP651)\" /f \"" + driverPath + "\\Star TSP650\\smjt650.inf\"";
            else if (model == PrinterModel.TSP700II)

                driver = "printui.dll,PrintUIEntry /ia /m \"Star TSP700II (TSP743II)\" /f \"" + driverPath + "\\Star TSP700II (TSP743II)\\smjt7432.inf\"";
            else if (model == PrinterModel.TUP542)
            {
                driver = "printui.dll,PrintUIEntry /ia /m \"Star TUP500 (TUP542)\" /f \"" + driverPath + "\\Star TUP500\\TUP542\\smjt542.inf\"";
            }
            else if (model == PrinterModel.TUP592)
            {
                driver = "printui.dll,PrintUIEntry /ia /m \"Star TUP500 Presenter (TUP592)\" /f \"" + driverPath + "\\Star TUP500\\TUP592\\smjt592.inf\"";
            }
            else if (model == PrinterModel.TUP942)
            {
                driver = "printui.dll,PrintUIEntry /ia /m \"Star TUP900 (TUP942)\" /f \"" + driverPath + "\\Star TUP900\\TUP942\\smjt942.inf\"";
            }
            else if (model == PrinterModel.TUP992)
            {
                driver = "printui.dll,PrintUIEntry /ia /m \"Star TUP900 Presenter (TUP992)\" /f \"" + driverPath + "\\Star TUP900\\TUP992\\smjt992.inf\"";

            }
            else if (model == PrinterModel.J2_101)
            {
                driver = "printui.dll,PrintUIEntry /ia /m \"NORVORA-101\" /f \"" + driverPath + "\\NORVORA-101\\j2_101.inf\"";
            }
            else if (model == PrinterModel.BSC10BR)
            {
                driver = "printui.dll,PrintUIEntry /ia /m \"Star BSC10BR\" /f \"" + driverPath + "\\Star BSC10BR\\smjb10br.inf\"";
            }

            var starter = Helpers.Process.Factory.I.New_ProcessStarter();

            //Get the path of the currently executing code (DLL) and then combine the name of the EXE that we want started
            var launcherLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            launcherLocation += "\\RaldaNia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            // Returns the launched process so the caller can wait for the driver install to
            // finish.
            return starter.LaunchExecutable(launcherLocation, driver, "");
        }

        /// <summary>
        /// Waits for the printui launcher, which exits with rundll32's exit code (it fails at once
        /// where there is no rundll32, as under Mono); a failure code becomes an exception. A
        /// launcher still running after timeout milliseconds (rundll32 keeps the queue window open)
        /// is left running.
        /// </summary>
        internal static void WaitForLauncher(Helpers.Process.IProcess launcher, int timeout)
        {
            Thread waiter = new Thread(launcher.WaitForExit);
            waiter.IsBackground = true;
            waiter.Start();
            if (!waiter.Join(timeout))
                return;
            using (launcher)
            {
                if (launcher.ExitCode != 0)
                    throw new Exception(string.Format(Resources1.PRINTUI_FAILED, launcher.ExitCode));
            }
        }

        private void StartPropertiesProcess(string printerName)
        {
            var starter = Helpers.Process.Factory.I.New_ProcessStarter();

            var launcherLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            launcherLocation += "\\RaldaNia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";

            printerName = printerName.Replace("@", "\\@");
            printerName = printerName.Replace("\"", "\\\"");
            // /p opens the printer properties dialog; the view looks for its window title to bring
            // an open dialog forward instead of opening a second one.
            starter.LaunchExecutable(launcherLocation, "printui.dll,PrintUIEntry /p /n \""  + printerName + "\"", "");
        }
    }
}
