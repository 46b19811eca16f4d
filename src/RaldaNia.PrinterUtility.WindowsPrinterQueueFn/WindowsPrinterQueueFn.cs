/*
 * Provides the Windows printer queue function as an IPrinterUtilityFn. Initialize rejects ports
 * starting with USBVEN and the StarPageMode emulation. If the model's driver is not installed, it
 * requires the model's .inf file in a folder under the executable's directory. Once these checks
 * pass, it builds the views and the primary presenter through Factory.I and keeps the primary
 * view's control for Display. Title depends on the model stored by Initialize. The other members
 * return fixed values.
 */
using System;
using Microsoft.Win32;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;


namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    public class WindowsPrinterQueueFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Stays null until Initialize runs to its end.
        /// </summary>
        private Control display;
        /// <summary>
        /// Set first in Initialize, so Title reflects the model even when Initialize later throws.
        /// </summary>
        private PrinterModel printermodel;

        #region IPrinterUtilityFn Members
        void IPrinterUtilityFn.Initialize(IPrinterConnection applicationSettings)
        {
            printermodel = applicationSettings.PrinterModel;
            // The length test runs before Substring, which would throw on a name shorter than six
            // characters. For example, "USB" passes and "USBVEN_1" is rejected.
            if (applicationSettings.PortName.Length >= 6 && applicationSettings.PortName.Substring(0, 6) == "USBVEN")
            {
                throw new FunctionNotSupportedException("USBVEN not supported");
            }
            if (applicationSettings.PrinterEmulation == PrinterEmulation.StarPageMode)
            {
                throw new FunctionNotSupportedException("PageMode not supported");
            }
            
            
            // Set when the .inf file for the chosen SP700 variant is found. It decides whether the
            // generic SP700 file is needed, and whether the catch below rethrows.
            Boolean sp700ModelFileFound = false;

            try
            {
                // The file checks run only when the driver is not installed. Models not named
                // below need no file.
                if (!PrinterControl.I.IsDriverInstalled(applicationSettings.PrinterModel))
                {
                    // Driver paths are built by string concatenation onto the executable's folder,
                    // with a leading backslash on each relative part.
                    string path = Path.GetDirectoryName(Path.GetFullPath(Application.ExecutablePath));
                    OperatingSystem osVersion = Factory.I.OSVersionProvider();
                    // TSP800 is only checked when the OS major version is 5 or lower. For example,
                    // 5.1 is checked and 6.0 skips the file test.
                    if (applicationSettings.PrinterModel == PrinterModel.TSP800 && osVersion.Version.Major <= 5 && !File.Exists(path + @"\Star TSP800\smjt847.inf"))
                    {
                        throw new FunctionNotSupportedException("Cannot find driver file");
                    }
                    if (applicationSettings.PrinterModel == PrinterModel.TSP800II && !File.Exists(path + @"\Star TSP800II (TSP847II)\smjt847ii.inf"))
                    {
                        throw new FunctionNotSupportedException("Cannot find driver file");
                    }
                    if (applicationSettings.PrinterModel == PrinterModel.FVP10 && !File.Exists(path + @"\Star FVP10\smjf10.inf"))
                    {
                        throw new FunctionNotSupportedException("Cannot find driver file");
                    }
                    // TSP650 and TSP650II check the TSP650 folder, as TSP300 and TSP300II do further
                    // down.
                    if (applicationSettings.PrinterModel == PrinterModel.TSP650 || applicationSettings.PrinterModel == PrinterModel.TSP650II)
                    {
                        if (!File.Exists(path + @"\Star TSP650\smjt650.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }

                    // Each of the four SP700 variants looks for its own file first. A miss does
                    // not throw here.
                    if (applicationSettings.PrinterModel == PrinterModel.SP700_TearBar_9w)
                    {
                        if (File.Exists(path + @"\Star SP700\SP712\smjs712.inf"))
                        {
                            sp700ModelFileFound = true;
                        }
                    }

                    if (applicationSettings.PrinterModel == PrinterModel.SP700_Cutter_9w)
                    {
                        if (File.Exists(path + @"\Star SP700\SP742\smjs742.inf"))
                        {
                            sp700ModelFileFound = true;
                        }
                    }

                    if (applicationSettings.PrinterModel == PrinterModel.SP700_TearBar_18w)
                    {
                        if (File.Exists(path + @"\Star SP700\SP717\smjs717.inf"))
                        {
                            sp700ModelFileFound = true;
                        }
                    }

                    if (applicationSettings.PrinterModel == PrinterModel.SP700_Cutter_18w)
                    {
                        if (File.Exists(path + @"\Star SP700\SP747\smjs747.inf"))
                            sp700ModelFileFound = true;
                    }

                    // For any SP700 variant whose own file was missing, the shared smjs700.inf
                    // must exist instead.
                    if (applicationSettings.PrinterModel == PrinterModel.SP700_Cutter_18w || applicationSettings.PrinterModel == PrinterModel.SP700_TearBar_9w || applicationSettings.PrinterModel == PrinterModel.SP700_Cutter_9w || applicationSettings.PrinterModel == PrinterModel.SP700_TearBar_18w)
                    {
                        if (sp700ModelFileFound == false)
                        {
                            if (!File.Exists(path + @"\Star SP700\smjs700.inf"))
                            {
                                throw new FunctionNotSupportedException("Cannot find driver file");
                            }
                        }
                    }

                    if (applicationSettings.PrinterModel == PrinterModel.TSP300 || applicationSettings.PrinterModel == PrinterModel.TSP300II)
                    {
                        if (!File.Exists(path + @"\Star TSP650\smjt650.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }
                    if (applicationSettings.PrinterModel == PrinterModel.TSP700II && !File.Exists(path + @"\Star TSP700II (TSP743II)\smjt7432.inf"))
                    {
                        throw new FunctionNotSupportedException("Cannot find driver file");
                    }
                    if (applicationSettings.PrinterModel == PrinterModel.TUP500)
                    {
                        if (!File.Exists(path + @"\Star TUP500\smjt542.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }
                    // TUP542B uses the TUP500 folder but needs a different file from TUP500.
                    if (applicationSettings.PrinterModel == PrinterModel.TUP542B)
                    {
                        if (!File.Exists(path + @"\Star TUP500\smjt592.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }
                    if (applicationSettings.PrinterModel == PrinterModel.TUP900)
                    {
                        if (!File.Exists(path + @"\Star TUP900\smjt942.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }
                    // TUP992B likewise shares the TUP900 folder with its own file.
                    if (applicationSettings.PrinterModel == PrinterModel.TUP992B)
                    {
                        if (!File.Exists(path + @"\Star TUP900\smjt992.inf"))
                        {
                            throw new FunctionNotSupportedException("Cannot find driver file");
                        }
                    }
                    if (applicationSettings.PrinterModel == PrinterModel.J2_101 && !File.Exists(path + @"\J2-101\j2_101.inf"))
                    {
                        throw new FunctionNotSupportedException("Cannot find driver file");
                    }
                    if (applicationSettings.PrinterModel == PrinterModel.BSC10BR && !File.Exists(path + @"\Star BSC10BR\smjb10br.inf"))
                    {
                        throw new FunctionNotSupportedException("Cannot find driver file");
                    }
                }
                
            }
            catch (Exception)
            {
                // Every exception in the block, including the "Cannot find driver file" ones
                // above, is replaced by a single generic message. When sp700ModelFileFound is true, the
                // exception is swallowed and initialisation carries on.
                if (!sp700ModelFileFound)
                {
                    // Callers get this message instead of the specific reason, whether a file was
                    // missing or the driver query failed.
                    throw new FunctionNotSupportedException("Error retrieving installed drivers");
                }
           }

            // The views are created only after every check above has passed.
            IPrimaryView view = Factory.I.New_PrimaryView();
            IInstallDriverView installDriverView = Factory.I.New_InstallDriverView();
            IPrinterListView printerListView = Factory.I.New_PrinterListView();
            // The presenter receives the three views and the settings. Its return value is not
            // kept here.
            Factory.I.New_PrimaryPresenter(view, printerListView,installDriverView, applicationSettings);
            // Display exposes the primary view's control from here on.
            display = view.View;
        }

        string IPrinterUtilityFn.Description
        {
            get { return Resources1.PRIMARY_DESCRIPTION; }
        }

        Control IPrinterUtilityFn.Display
        {
            get { return display; }
        }

        string IPrinterUtilityFn.Help
        {
            // A fixed help path, relative and with a backslash separator.
            get { return "WindowsPrinterQueue\\index.htm"; }
        }

        System.Drawing.Image IPrinterUtilityFn.Icon
        {
            get { return global::RaldaNia.PrinterUtility.WindowsPrinterQueueFn.Resources1.Image_UtilityFnIcon; }
        }

        string IPrinterUtilityFn.Title
        {
            get { 
                // BSC10BR gets a different title resource from every other model.
                if (printermodel == PrinterModel.BSC10BR)
                {
                    return Resources1.PRIMARY_TITLE_ESCPOS;
                }
                else
                {
                    return Resources1.PRIMARY_TITLE;
                }
            }
        }

        Version IPrinterUtilityFn.Version
        {
            // Reports the version of the assembly containing this class.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
        }
        #endregion

        #region IPrinterUtilityFn Members


        int IPrinterUtilityFn.DisplayOrderRank
        {
            // A fixed rank of 100, whatever the model or settings.
            get { return 100; }
        }

        #endregion
    }
}
