/*
 * Every test writes the spooler file as tab-separated driver, port, printer and form records,
 * starts the plug-in in a host form, acts through its buttons and grids, then reads the file back.
 * Seed must come before Start, since the display reflects the file as it stands when shown. The
 * constructor points WINSPOOL_FILE at a new temp file and makes this instance the message box
 * factory. Dispose closes all open forms, restores both changes and deletes the file. The last
 * tests check driver, name-mapping and connection rules without any form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IMsgBoxProvider = RaldaNia.Helpers.MsgBox.IMsgBoxProvider;
using MsgBoxFactory = RaldaNia.Helpers.MsgBox.Factory;
using IMsgBoxFactory = RaldaNia.Helpers.MsgBox.IFactory;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.WindowsPrinterQueueFn;
using Xunit;

namespace PrinterUtility.Tests.WindowsPrinterQueue
{
    /// <summary>
    /// The plug-in's jobs through PrimaryPresenter and PaperSizePresenter with the real views and
    /// PrinterControl, against the print spooler stand-in (its file named by WINSPOOL_FILE); then
    /// the driver and paper size rules. Message boxes are recorded instead of shown.
    /// </summary>
    [Collection("WinForms")]
    public class WindowsPrinterQueueTests : IDisposable, IMsgBoxFactory, IMsgBoxProvider
    {
        /// <summary>
        /// The default Connection uses this driver's model and this port, so seeded records built
        /// from these constants match it.
        /// </summary>
        const string Driver = "Star TSP650 Cutter (TSP654)", Port = "TCP:127.0.0.1";
        private readonly string file = Path.GetTempFileName();
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the original factory
        /// before the constructor replaces it.
        /// </summary>
        private readonly IMsgBoxFactory msgBoxFactory = MsgBoxFactory.I;
        /// <summary>
        /// Each shown message's text is appended in order, and the box returns OK, so tests can
        /// assert both which messages appeared and how many.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        private Form host;

        public WindowsPrinterQueueTests()
        {
            Environment.SetEnvironmentVariable("WINSPOOL_FILE", file);
            MsgBoxFactory.I = this;
        }

        public void Dispose()
        {
            // ToArray takes a copy first, because disposing a form removes it from
            // Application.OpenForms during the loop. This also closes the paper size window.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            MsgBoxFactory.I = msgBoxFactory;
            Environment.SetEnvironmentVariable("WINSPOOL_FILE", null);
            File.Delete(file);
        }

        IMsgBoxProvider IMsgBoxFactory.New_MsgBoxProvider() => this;
        DialogResult IMsgBoxProvider.Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { messages.Add(text); return DialogResult.OK; }
        DialogResult IMsgBoxProvider.Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { messages.Add(text); return DialogResult.OK; }
        DialogResult IMsgBoxProvider.Show(System.Drawing.Point point, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { messages.Add(text); return DialogResult.OK; }

        /// <summary>
        /// Both send overloads throw, so any attempt by the plug-in to write to the printer fails
        /// the test.
        /// </summary>
        class Connection : IPrinterConnection
        {
            public PrinterModel PrinterModel { get; set; } = PrinterModel.TSP650_Cutter;
            public PrinterEmulation PrinterEmulation { get; set; } = PrinterEmulation.StarLineMode;
            public InterfaceType InterfaceType { get; set; } = InterfaceType.Ethernet;
            public string PortName { get; set; } = Port;
            public string PortSettings { get; set; }
            public PrinterModel[] SupportedPrinterModels { get; set; }
            public PrinterEmulation[] SupportedPrinterEmulations { get; set; }
            public InterfaceType[] SupportedInterfaceTypes { get; set; }
            public void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler) { }
            public bool SendDataToPrinter(IWin32Window w, byte[][] d, int[] p, int o, int t, ProgressBarStyle s, string title, bool c) => throw new NotSupportedException();
            public void SendDataToPrinter(byte[] data, bool checkOnlineStatus) => throw new NotSupportedException();
        }

        /// <summary>
        /// File.WriteAllLines ends each record with a newline. The assertions with a trailing "\n"
        /// rely on the plug-in keeping that.
        /// </summary>
        private void Seed(params string[] lines) => File.WriteAllLines(file, lines);
        private string Spooler => File.ReadAllText(file);

        /// <summary>
        /// Initializes the plug-in for the connection and shows its display in a form.
        /// </summary>
        private void Start(Connection connection)
        {
            IPrinterUtilityFn fn = new WindowsPrinterQueueFn();
            fn.Initialize(connection);
            host = new Form { Size = new System.Drawing.Size(700, 500) };
            host.Controls.Add(fn.Display);
            host.Show();
            // Lets load and layout handlers run before the test looks for controls.
            Application.DoEvents();
        }

        /// <summary>
        /// Single throws when no control, or more than one, has the name, so a renamed control
        /// fails the test at once.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();
        private T Find<T>(string name) where T : Control => Find<T>(host, name);
        private DataGridView Grid => Find<DataGridView>("dataGridView_PrinterQueue");
        /// <summary>
        /// Reads the first column of every row in display order. A row with an empty first cell
        /// would throw here.
        /// </summary>
        private string[] Queues => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();

        private void Click(Control root, string button)
        {
            Find<Button>(root, button).PerformClick();
            Application.DoEvents();
        }

        private void Select(string queue)
        {
            Grid.ClearSelection();
            // Single requires exactly one row with that queue name.
            Grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == queue).Selected = true;
        }

        /// <summary>
        /// The grid's On... methods are protected. Calling them through reflection raises the cell
        /// event as a user action would, with the given column and row indexes.
        /// </summary>
        private static void Raise(DataGridView grid, string method, int column, int row) =>
            typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Entering_ShowsInstallDriverWhileTheDriverIsMissing_ElseTheQueuesOnThePort(bool driverInstalled)
        {
            // In the missing case the seeded driver is a different variant of the same model, so
            // the name must match exactly. The queue Other uses the driver but sits on COM2.
            Seed(driverInstalled ? "driver\t" + Driver : "driver\tStar TSP650 TearBar (TSP651)", "port\t" + Port, "port\tCOM2",
                "printer\tKitchen\t" + Port + "\t" + Driver + "\t0\t0\t0\t", "printer\tOther\tCOM2\t" + Driver + "\t0\t0\t0\t");
            Start(new Connection());
            Assert.Equal(!driverInstalled, host.Controls.Find("panel_InstallDriver", true).Any(c => c.Visible));
            Assert.Equal(driverInstalled, host.Controls.Find("dataGridView_PrinterQueue", true).Any());
            if (driverInstalled)
                Assert.Equal(new[] { "Kitchen" }, Queues);
            Assert.Empty(messages);
        }

        [Fact]
        public void Queues_AddedListedShared_DeletedUnlessTheyHoldJobs()
        {
            // The third number in the Busy record is 2; the delete of Busy below is refused with
            // the job message.
            Seed("driver\t" + Driver, "port\t" + Port, "printer\tBusy\t" + Port + "\t" + Driver + "\t0\t0\t2\t");
            Start(new Connection());
            Click(host, "button_AddPrinter");
            Click(host, "button_AddPrinter");
            // The first added queue takes the driver's name; the second gets the suffix " (2)" to
            // stay unique.
            Assert.Equal(new[] { "Busy", Driver, Driver + " (2)" }, Queues);

            // Double-clicking column 2 of row 1, the first added queue, changes its record: the
            // first number becomes 8 and the last field holds the queue's own name.
            Raise(Grid, "OnCellDoubleClick", 2, 1);
            Assert.Contains("printer\t" + Driver + "\t" + Port + "\t" + Driver + "\t8\t0\t0\t" + Driver + "\n", Spooler);

            Select("Busy");
            Click(host, "button_Delete");
            Assert.Equal(new[] { "The print queue still holds print jobs and cannot be deleted." }, messages);
            Select(Driver);
            Click(host, "button_Delete");
            Assert.Equal(new[] { "Busy", Driver + " (2)" }, Queues);
            // The trailing tab keeps this check from matching the " (2)" queue, whose name
            // continues past the driver's name.
            Assert.DoesNotContain("printer\t" + Driver + "\t", Spooler);
        }

        /// <summary>
        /// A USB connection's port "USBPRN:&lt;queue&gt;" stands for that queue's spooler port.
        /// </summary>
        [Fact]
        public void UsbQueueConnection_ListsAndAddsQueuesOnTheQueuesPort()
        {
            const string tsp800 = "Star TSP800 (TSP847)";
            Seed("driver\t" + tsp800, "port\tUSB001", "printer\tOffice Receipt\tUSB001\t" + tsp800 + "\t0\t0\t0\t");
            // The connection's port is USBPRN: followed by the queue name; the plug-in uses that
            // queue's port USB001.
            Start(new Connection { PrinterModel = PrinterModel.TSP800, InterfaceType = InterfaceType.USB, PortName = "USBPRN:Office Receipt" });
            Assert.Equal(new[] { "Office Receipt" }, Queues);
            Click(host, "button_AddPrinter");
            Assert.Equal(new[] { "Office Receipt", tsp800 }, Queues);
            Assert.Contains("printer\t" + tsp800 + "\tUSB001\t" + tsp800 + "\t", Spooler);
            Assert.Empty(messages);
        }

        [Fact]
        public void ComSettings_DifferingFromTheConnection_AreShownAndConfigured()
        {
            // The seeded port runs at 9600 with 8 data bits, while the connection asks for 38400
            // with 7, so the settings differ.
            Seed("driver\t" + Driver, "port\tCOM1:\t9600\t8\t0\t0\t4112", "printer\tSerial\tCOM1:\t" + Driver + "\t0\t0\t0\t");
            Start(new Connection { InterfaceType = InterfaceType.Serial, PortName = "COM1:",
                PortSettings = "Baud=38400 bps,Parity=Odd,Data Bits=7,Stop Bit=2,Character Type=ASCII (ANK) Extend,Output Protocol=None,Return Protocol=Hardware" });
            // The configure panel appears because of the difference; the install panel stays
            // hidden since the driver is present.
            Assert.True(Find<Panel>("panel_ConfigureCom").Visible);
            Assert.False(Find<Panel>("panel_InstallDriver").Visible);
            Click(host, "button_ConfigureCom");
            // Configuring writes the connection's values into the port record: 38400 and 7, with
            // the remaining fields changed to match.
            Assert.Contains("port\tCOM1:\t38400\t7\t1\t2\t8236\n", Spooler);
            Assert.Equal(new[] { "Serial" }, Queues);
        }

        /// <summary>
        /// Test print starts the launcher beside the plug-in, which hands printui's arguments to
        /// rundll32.exe (a script on the PATH here); its failure code is shown.
        /// </summary>
        [Fact]
        public void TestPrint_RunsPrintuiThroughTheLauncher_AndShowsItsFailure()
        {
            string path = Environment.GetEnvironmentVariable("PATH"), dir = file + ".d";
            Directory.CreateDirectory(dir);
            // The script writes each argument followed by a | into a file beside itself, then
            // exits with 3, so both the arguments and the failure can be checked.
            File.WriteAllText(dir + "/rundll32.exe", "#!/bin/sh\nprintf '%s|' \"$@\" > \"$0.args\"\nexit 3\n");
            // The script must be executable before the launcher can run it.
            System.Diagnostics.Process.Start("chmod", "+x " + dir + "/rundll32.exe").WaitForExit();
            // xunit runs a shadow copy of the plug-in's DLL, beside which the launcher is wanted.
            const string launcher = "RaldaNia.PrinterUtility.WindowsPrinterQueueFn.PrintUiLauncher.exe";
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, launcher), Path.GetDirectoryName(typeof(PrinterControl).Assembly.Location) + "/" + launcher, true);
            // The colon separator and the chmod call assume a Unix-like system.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Seed("driver\t" + Driver, "port\t" + Port, "printer\tBar Printer\t" + Port + "\t" + Driver + "\t0\t0\t0\t");
                Start(new Connection());
                Select("Bar Printer");
                Click(host, "button_TestPrint");
                // The queue name stays one argument even though it contains a space.
                Assert.Equal("printui.dll,PrintUIEntry|/k|/n|Bar Printer|", File.ReadAllText(dir + "/rundll32.exe.args"));
                // The launcher's exit code 3 reaches the user in the single message shown.
                Assert.EndsWith("(exit code 3).", Assert.Single(messages));
            }
            finally
            {
                // PATH is restored and the script removed even when an assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Opens the paper sizes of the queue Kitchen; only the forms that are not built in are listed.
        /// </summary>
        private Form OpenPaperSizes(params string[] forms)
        {
            // A4 is seeded with 1 in its third field, where the other forms have 0, so it never
            // appears in the list. Sizes are stored in thousandths of a millimetre: 210000 is 210.
            Seed(new[] { "driver\t" + Driver, "port\t" + Port, "printer\tKitchen\t" + Port + "\t" + Driver + "\t0\t0\t0\t", "form\tA4\t1\t210000\t297000" }.Concat(forms).ToArray());
            Start(new Connection());
            Select("Kitchen");
            Click(host, "button_PaperSize");
            // The paper size window is found by name among the open forms; Single fails if none or
            // several are open.
            return Application.OpenForms.Cast<Form>().Single(f => f.Name == "PaperSizeView");
        }

        private static void AddPaperSize(Form view, string name, string width, string height)
        {
            Find<TextBox>(view, "textBox_Name").Text = name;
            Find<TextBox>(view, "textBox_Width").Text = width;
            Find<TextBox>(view, "textBox_Height").Text = height;
            // No DoEvents follows, so the click's result is read as soon as the handler returns.
            Find<Button>(view, "button_Add").PerformClick();
        }

        [Fact]
        public void PaperSizes_ListedAddedChangedDeleted()
        {
            Form view = OpenPaperSizes("form\tReceipt\t0\t80000\t200000");
            DataGridView sizes = Find<DataGridView>(view, "dataGridView_PaperSizes");
            // 80000 and 200000 in the file are shown as 80 and 200 in the grid.
            Assert.Equal("Receipt 80 200", string.Join(" ", sizes.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value)));
            Assert.Equal(1, sizes.Rows.Count);

            AddPaperSize(view, "Ticket", "58", "120.5");
            // The entered width 58 and height 120.5 are stored as 58000 and 120500.
            Assert.Contains("form\tTicket\t0\t58000\t120500\n", Spooler);
            Assert.Equal(2, sizes.Rows.Count);

            sizes.Rows[0].Cells[1].Value = "72";
            // Setting Value alone does not save the change; the end-edit event stores width 72 as
            // 72000.
            Raise(sizes, "OnCellEndEdit", 1, 0);
            Assert.Contains("form\tReceipt\t0\t72000\t200000\n", Spooler);

            sizes.ClearSelection();
            sizes.Rows[0].Selected = true;
            Find<Button>(view, "button_Delete").PerformClick();
            Assert.DoesNotContain("Receipt", Spooler);
            Assert.Equal("Ticket", sizes.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
            Assert.Empty(messages);
        }

        [Theory]
        [InlineData("58", "0")]
        [InlineData("58", "high")]
        public void PaperSize_ThatIsNoSizeAboveZero_IsRefused(string width, string height)
        {
            Form view = OpenPaperSizes();
            AddPaperSize(view, "Ticket", width, height);
            Assert.Equal(new[] { "The paper size is not valid: width and height must be numbers greater than 0." }, messages);
            Assert.DoesNotContain("Ticket", Spooler);
        }

        [Fact]
        public void PaperSize_WithTheNameOfAnExistingOne_IsNotAdded()
        {
            Form view = OpenPaperSizes();
            // A4 is hidden from the list, yet its name still blocks a new size, with a message
            // that differs from the validation one.
            AddPaperSize(view, "A4", "58", "120");
            Assert.Equal(new[] { "The paper size could not be added." }, messages);
        }

        [Theory]
        [InlineData(PrinterModel.SP700_Cutter_9w, "Star SP700 Cutter (SP742)", true)]
        [InlineData(PrinterModel.SP700_Cutter_9w, "Star SP700 Cutter (SP747)", false)]
        [InlineData(PrinterModel.TUP592, "Star TUP500 Presenter (TUP592)", true)]
        [InlineData(PrinterModel.J2_101, "NORVORA-101", true)]
        [InlineData(PrinterModel.TSP700II, "Star TSP700II", false)]
        public void DriverInstalled_OnlyWithTheDriverNameOfTheModel(PrinterModel model, string driver, bool installed)
        {
            // Only this driver record is seeded, so the result depends only on whether its name is
            // the model's driver name.
            Seed("driver\t" + driver);
            // The second row shows that another driver variant does not count for the same model.
            // The last row shows a seeded name can still be refused for its model.
            Assert.Equal(installed, PrinterControl.I.IsDriverInstalled(model));
        }

        [Fact]
        public void DriverName_OfAnFVP10_MapsBackToTheFVP10()
        {
            // Mapping the model to a driver name and that name back again must return the same
            // model.
            Assert.Equal(PrinterModel.FVP10, WindowsPrinterDriverNameMapper.MapValue(WindowsPrinterDriverNameMapper.MapValue(PrinterModel.FVP10)));
        }

        [Theory]
        [InlineData(PrinterModel.TSP800II, Port, PrinterEmulation.StarLineMode)]
        [InlineData(PrinterModel.TSP650_Cutter, "USBVEN_0519", PrinterEmulation.StarLineMode)]
        [InlineData(PrinterModel.TSP650_Cutter, Port, PrinterEmulation.StarPageMode)]
        public void Function_IsNotOffered_ForUSBVendorPortsPageModeOrAMissingDriverFile(PrinterModel model, string port, PrinterEmulation emulation)
        {
            Seed("driver\t" + Driver);
            IPrinterUtilityFn fn = new WindowsPrinterQueueFn();
            // Initialize itself refuses such connections, before any display is created.
            Assert.Throws<FunctionNotSupportedException>(() => fn.Initialize(new Connection { PrinterModel = model, PortName = port, PrinterEmulation = emulation }));
        }
    }
}
