/*
 * Shows one of two screens for the connected printer and carries out the printer-list actions
 * through PrinterControl.I. The constructor links every view event to a handler, so all later work
 * starts from a view event. On first entry, ShowDisplay checks the driver and, for serial
 * connections, the COM port defaults. The install and COM-settings actions end by calling
 * ShowDisplay again, which may then switch to the printer list. Nearly every call runs inside Try,
 * which turns an exception into an error box and a false result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Joins the primary view and its two sub-views to PrinterControl for the connected printer:
    /// the install-driver view while the model's driver is missing or the COM port's default
    /// settings differ from the connection's serial settings, the printer list otherwise.
    /// </summary>
    class PrimaryPresenter
    {
        /// <summary>
        /// Only this Win32 code lets the add loop try the next name; any other code is rethrown to
        /// Try.
        /// </summary>
        private const int ERROR_PRINTER_ALREADY_EXISTS = 1802;
        private IPrimaryView view;
        private IPrinterListView printerListView;
        private IInstallDriverView installDriverView;
        private IPrinterConnection connection;
        /// <summary>
        /// Set by beforeEditInformationEvent and read by WhenRenamePrinter, so the view must raise
        /// the edit-start event before the rename event for the old name and row to be right.
        /// </summary>
        private string nameBeforeEdit;
        private int rowBeforeEdit;

        public PrimaryPresenter(IPrimaryView view, IPrinterListView printerListView, IInstallDriverView installDriverView, IPrinterConnection applicationSettings)
        {
            this.view = view;
            this.printerListView = printerListView;
            this.installDriverView = installDriverView;
            this.connection = applicationSettings;
            view.firstTimeEnteringEvent += ShowDisplay;
            installDriverView.installDriverEvent += WhenInstallDriver;
            installDriverView.configureComSettingsEvent += WhenConfigureComSettings;
            printerListView.selectedPrinterEvent += WhenPrinterSelected;
            // Stores the name and row before the user types, so a refused rename can be undone in
            // place.
            printerListView.beforeEditInformationEvent += (name, row) => { nameBeforeEdit = name; rowBeforeEdit = row; };
            printerListView.renamePrinterOnWindowsPrinterQueueEvent += WhenRenamePrinter;
            printerListView.addPrinterToWindowsPrinterQueueEvent += WhenAddPrinter;
            printerListView.deletePrinterFromWindowsPrinterQueueEvent += WhenDeletePrinter;
            printerListView.testPrintForPrinterEvent += name => Try(() => PrinterControl.I.PerformTestPrint(name));
            printerListView.openQueueForPrinterEvent += name => Try(() => PrinterControl.I.OpenQueue(name));
            printerListView.propertiesForPrinterQueueEvent += name => PrinterControl.I.OpenProperties(name);
            printerListView.setDefaultPrinterEvent += name => Try(() =>
            {
                PrinterControl.I.SetDefaultPrinter(name);
                // Marks the name that PrinterControl reports back, not the requested name, so the
                // list shows the default that Windows actually has.
                printerListView.SetDefaultPrinter(PrinterControl.I.GetDefaultPrinter());
            });
            printerListView.openPaperSizesEvent += name => Factory.I.New_PaperSizePresenter(name, view.View.FindForm());
            printerListView.updateWindowsPrinterQueueEvent += () => Try(UpdatePrinterList);
            printerListView.sharePrinterEvent += name => Try(() =>
            {
                // The share name is the printer name, and the new state is the opposite of the
                // current one; the list refresh then shows the new shared state.
                PrinterControl.I.SharePrinter(name, name, !PrinterControl.I.IsPrinterShared(name));
                UpdatePrinterList();
            });
        }

        private void ShowDisplay()
        {
            // Both start false, so if a check throws, Try shows the error and the install-driver
            // view follows.
            bool installed = false, mismatched = false;
            Try(() =>
            {
                installed = PrinterControl.I.IsDriverInstalled(connection.PrinterModel);
                // Only serial connections with stored settings can mismatch; the compare is on the
                // short form, e.g. "9600,n,8,1,h" against the port's default.
                mismatched = connection.InterfaceType == InterfaceType.Serial && !string.IsNullOrEmpty(connection.PortSettings)
                    && PrinterControl.I.GetDefaultComConfig(connection.PortName) != ComConfig(connection.PortSettings);
            });
            if (installed && !mismatched)
            {
                view.SetDisplay(printerListView.View);
                printerListView.AddButtonEnabled = true;
                Try(UpdatePrinterList);
                return;
            }
            // Hides everything first, then shows each needed part; a missing driver and a mismatch
            // can both be shown at once.
            installDriverView.InvisibleDisplay();
            installDriverView.ShowDriverInstalledDisplay(installed);
            installDriverView.ShowComPortSettingsMismatchDisplay(mismatched);
            view.SetDisplay(installDriverView.View);
        }

        /// <summary>
        /// The connection's serial settings ("Baud=9600 bps,Parity=None,Data Bits=8,Stop Bit=1,...,
        /// Return Protocol=Hardware") in the form of the default COM settings: "9600,n,8,1,h".
        /// </summary>
        internal static string ComConfig(string portSettings)
        {
            string baud = "", parity = "", dataBits = "", stopBits = "", flowControl = "n";
            // A null input is treated as empty, giving ",,,,n". Parts without exactly one "=" and
            // unknown keys are skipped, and a repeated key keeps its last value.
            foreach (string setting in (portSettings == null ? "" : portSettings).Split(','))
            {
                string[] pair = setting.Split('=');
                if (pair.Length != 2)
                    continue;
                string value = pair[1].Trim();
                switch (pair[0].Trim())
                {
                    case "Baud": baud = value.Replace(" bps", ""); break;
                    // Keeps the first letter lowercased, e.g. "None" gives "n"; an empty value
                    // makes Substring throw, which the calling Try reports.
                    case "Parity": parity = value.Substring(0, 1).ToLowerInvariant(); break;
                    case "Data Bits": dataBits = value; break;
                    case "Stop Bit": stopBits = value; break;
                    // A missing key or any value not starting with "Hardware" gives "n".
                    case "Return Protocol": flowControl = value.StartsWith("Hardware") ? "h" : "n"; break;
                }
            }
            return baud + "," + parity + "," + dataBits + "," + stopBits + "," + flowControl;
        }

        private void UpdatePrinterList()
        {
            // Clears the list before refilling it, so a deleted or renamed queue leaves no stale
            // row.
            printerListView.ClearAllPrinters();
            string defaultPrinter = PrinterControl.I.GetDefaultPrinter();
            foreach (string name in PrinterControl.I.GetPrinterNames(connection.PortName, connection.PrinterModel))
                printerListView.AddPrinter(name, PrinterControl.I.IsPrinterShared(name), name == defaultPrinter);
            // Sets the buttons for whatever stays selected after the refill; an empty selection
            // turns them all off.
            WhenPrinterSelected(printerListView.SelectedPrinter);
        }

        private void WhenPrinterSelected(string printerName)
        {
            bool selected = printerName != "";
            printerListView.TestPrintButtonEnabled = selected;
            printerListView.PropertiesButtonEnabled = selected;
            printerListView.QueueButtonEnabled = selected;
            printerListView.DeleteButtonEnabled = selected;
            printerListView.PaperSizeButtonEnabled = selected;
            printerListView.SetDefaultButtonEnabled = selected;
        }

        /// <summary>
        /// The new queue is named after the driver; a name already taken gets " (2)", " (3)", ...
        /// </summary>
        private void WhenAddPrinter()
        {
            string baseName = WindowsPrinterDriverNameMapper.MapValue(connection.PrinterModel);
            Try(() =>
            {
                // The first try uses the bare driver name. For example, if "X" and "X (2)" exist,
                // the third try adds "X (3)".
                for (int i = 1; ; i++)
                {
                    string name = i == 1 ? baseName : baseName + " (" + i + ")";
                    try
                    {
                        PrinterControl.I.AddPrinter(name, connection.PortName, connection.PrinterModel);
                    }
                    catch (Win32Exception e)
                    {
                        // The loop stops on the hundredth failed name by rethrowing, so it cannot
                        // loop forever.
                        if (e.NativeErrorCode == ERROR_PRINTER_ALREADY_EXISTS && i < 100)
                            continue;
                        throw;
                    }
                    // Refreshes only after a queue was added.
                    UpdatePrinterList();
                    return;
                }
            });
        }

        /// <summary>
        /// A queue that still holds jobs is not deleted.
        /// </summary>
        private void WhenDeletePrinter(string printerName)
        {
            Try(() =>
            {
                // The check comes first so a queue with jobs is kept; the early return also skips
                // the refresh.
                if (PrinterControl.I.IsInUse(printerName))
                {
                    ShowError(Resources1.PRINTER_IN_USE);
                    return;
                }
                PrinterControl.I.DeletePrinter(printerName);
                UpdatePrinterList();
            });
        }

        /// <summary>
        /// A rename that is empty, unchanged or refused puts the old name back in the list.
        /// </summary>
        private void WhenRenamePrinter(string newName)
        {
            // The checks run left to right: an empty or unchanged name never calls RenamePrinter,
            // and a throwing call makes Try return false.
            if (newName == "" || newName == nameBeforeEdit || !Try(() => PrinterControl.I.RenamePrinter(nameBeforeEdit, newName)))
                printerListView.RenamePrinterAtIndex(nameBeforeEdit, rowBeforeEdit);
        }

        private void WhenInstallDriver()
        {
            // Blocks until the launcher exits, so the check that follows sees the newly installed
            // driver.
            Try(() => PrinterControl.WaitForLauncher(PrinterControl.I.InstallDriver(connection.PrinterModel), System.Threading.Timeout.Infinite));
            ShowDisplay();
        }

        private void WhenConfigureComSettings()
        {
            // Writes the connection's settings in short form as the port default; the check that
            // follows then usually finds them equal and shows the list.
            Try(() => PrinterControl.I.SetDefaultComConfig(connection.PortName, ComConfig(connection.PortSettings)));
            ShowDisplay();
        }

        /// <summary>
        /// Runs a task; a failure is shown with its reason and gives false.
        /// </summary>
        private bool Try(Action task)
        {
            try
            {
                task();
                return true;
            }
            catch (Exception e)
            {
                // The resource text is used as a format string with the exception message as its
                // first argument.
                ShowError(string.Format(Resources1.ACTION_FAILED, e.Message));
                return false;
            }
        }

        private void ShowError(string text)
        {
            Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
