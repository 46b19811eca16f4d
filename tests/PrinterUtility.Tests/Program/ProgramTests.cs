/*
 * Drives the whole program: Start builds the real main form and MainPresenter from command-line
 * arguments, shows the form and pumps messages. Tests then click buttons by name and check labels,
 * the connection list, the connections stored under this test's registry key, and the bytes the
 * StandIn wrote to its file. A 100 ms WinForms timer calls Answer on every tick, so every modal
 * dialog a click opens is recorded in asked and answered from the answers queue, falling back to
 * Cancel. A test therefore enqueues its answers before the click that opens the dialogs. The later
 * tests call PrinterConnection and the plug-in collector directly, through the same storage key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using PrinterStandIn;
using RaldaNia.Helpers.Printing;
using RaldaNia.PrinterUtility;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using Xunit;
using Res = RaldaNia.PrinterUtility.Properties.Resources;

namespace PrinterUtility.Tests.Program
{
    /// <summary>
    /// The program's jobs through MainPresenter with the real main form, then PrinterConnection's
    /// rules. Connections are stored under a registry key of the test's own; the printer is the
    /// stand-in on a free loopback port. Dialogs (input box, message box, help list) are answered
    /// by a timer while shown: each answer is "typed text|button" or "button".
    /// </summary>
    [Collection("WinForms")]
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// A GUID per instance keeps stored connections apart from other runs; Dispose deletes the
        /// whole tree.
        /// </summary>
        private readonly string key = @"Software\RaldaNia\PrinterUtility.Tests." + Guid.NewGuid().ToString("N");
        private readonly string file = Path.GetTempFileName();
        private readonly StandIn printer;
        /// <summary>
        /// One entry is consumed per dialog, in the order the dialogs appear.
        /// </summary>
        private readonly Queue<string> answers = new Queue<string>();
        /// <summary>
        /// Each entry is the dialog caption, ": ", then its label and list item texts joined by
        /// spaces.
        /// </summary>
        private readonly List<string> asked = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread only while messages are pumped, by Pump or by a
        /// modal dialog's own loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private IMainForm form;
        /// <summary>
        /// True from the moment a click is queued until it runs, so a tick in between neither
        /// records nor answers the same dialog twice.
        /// </summary>
        private bool answering;

        public ProgramTests()
        {
            // StoragePath is static, so it must be set before any Store or Start. It applies to
            // the whole process, one more reason for the serial WinForms collection.
            PrinterConnection.StoragePath = key;
            printer = new StandIn(file);
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", printer.Start(0).ToString());
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        public void Dispose()
        {
            // The timer goes first so that no tick answers a dialog while the form is being
            // disposed.
            timer.Dispose();
            if (form != null) { form.Form.Dispose(); }
            printer.Stop();
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", null);
            // With false, a key that was never created raises no exception.
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
            File.Delete(file);
        }

        [Fact]
        public void FirstStart_WithoutConnection_OpensTheWizardWithoutCancel()
        {
            // With nothing stored, the main form opens straight into the connection wizard, with
            // the list locked and no way back to the dashboard.
            Start();
            Assert.Equal(Res.String_Dashboard_PrinterConnectionWizard, Find<Label>("labelDashboardTitle").Text);
            Assert.False(Find<Panel>("panelConnections").Enabled);
            Assert.False(Find<Button>("buttonReturnToDashboard").Visible);
            Assert.Equal(new[] { Res.String_ConnectionName_Unnamed }, Listed());
        }

        [Fact]
        public void Restart_LoadsTheLastActiveConnection_AndSelectingAnotherRegistersIt()
        {
            Store("Back", PrinterModel.TSP650II);
            // Only Front is registered as active, so Start must select it rather than the first
            // stored name.
            Store("Front", PrinterModel.TSP800II).TryRegisterAsActiveConnection();
            Start();
            Assert.Equal("Front", Find<ListBox>("listBoxConnections").SelectedItem);
            Assert.Equal("TSP800II", Find<Label>("labelPrinterModelValue").Text);

            Find<ListBox>("listBoxConnections").SelectedItem = "Back";
            // Pump lets the selection's handlers run before the label and the registry are read.
            Pump();
            Assert.Equal("TSP650II", Find<Label>("labelPrinterModelValue").Text);
            Assert.Equal("Back", PrinterConnection.TryGetLastActiveConnectionName());
        }

        [Theory]
        [InlineData("Counter", null)]
        [InlineData("back", "String_ConnectionName_IsTaken")]
        [InlineData("Front", "String_ConnectionName_IsTaken")]
        [InlineData(@"Counter\2", "String_ConnectionName_InvalidCharacter")]
        [InlineData(null, "String_ConnectionName_IsReserved")]
        public void Rename_RefusesTakenInvalidAndReservedNames(string name, string refusal)
        {
            Store("Back", PrinterModel.TSP650II);
            Store("Front", PrinterModel.TSP800II).TryRegisterAsActiveConnection();
            Start();
            // "name|OK" types the name into the dialog's first TextBox, then presses OK. Null
            // stands for the placeholder name itself.
            answers.Enqueue((name == null ? Res.String_ConnectionName_Unnamed : name) + "|OK");
            Click("buttonRename");

            // The first dialog is the prompt, under the program's caption.
            Assert.StartsWith(Res.String_PrinterUtility + ": " + Res.String_ConnectionName_Prompt, asked[0]);
            if (refusal == null)
            {
                // Renaming Front to Counter replaces it both in the list and in storage, and it
                // stays the active connection.
                Assert.Equal(new[] { "Back", "Counter" }, Listed());
                Assert.Equal(new[] { "Back", "Counter" }, StoredNames());
                Assert.Equal("Counter", PrinterConnection.TryGetLastActiveConnectionName());
            }
            else
            {
                // Only one answer was queued, so the refusal dialog gets "Cancel". The data rows
                // show that "back" clashes with "Back" regardless of case and that the
                // connection's own name also counts as taken.
                Assert.Contains(Res.ResourceManager.GetString(refusal), asked[1]);
                Assert.Equal(new[] { "Back", "Front" }, StoredNames());
            }
        }

        [Fact]
        public void Delete_ActivatesTheNextConnection_AndAfterTheLastOpensTheWizard()
        {
            Store("Back", PrinterModel.TSP650II);
            Store("Front", PrinterModel.TSP800II);
            // Nothing is registered as active here; the first deletion removes Back, which Start
            // therefore selected.
            Start();
            answers.Enqueue("Yes");
            Click("buttonDelete");
            Assert.Equal(new[] { "Front" }, Listed());
            Assert.Equal(new[] { "Front" }, StoredNames());
            Assert.Equal("Front", PrinterConnection.TryGetLastActiveConnectionName());

            answers.Enqueue("Yes");
            Click("buttonDelete");
            // Deleting the last connection brings back the unnamed placeholder and the wizard, as
            // on a first start.
            Assert.Equal(new[] { Res.String_ConnectionName_Unnamed }, Listed());
            Assert.Empty(StoredNames());
            Assert.Equal(Res.String_Dashboard_PrinterConnectionWizard, Find<Label>("labelDashboardTitle").Text);
        }

        [Fact]
        public void New_OpensACancellableWizard_AndCancelDropsTheNewConnection()
        {
            Store("Front", PrinterModel.TSP800II);
            Start();
            Click("buttonNew");
            // New adds the placeholder beside Front before anything is saved.
            Assert.Equal(new[] { "Front", Res.String_ConnectionName_Unnamed }, Listed());
            Assert.Equal(Res.String_Dashboard_PrinterConnectionWizard, Find<Label>("labelDashboardTitle").Text);

            Click("buttonReturnToDashboard");
            Assert.Equal(new[] { "Front" }, Listed());
            Assert.Equal(Res.String_Dashboard_UtilityFnSelection, Find<Label>("labelDashboardTitle").Text);
        }

        [Theory]
        [InlineData("buttonCancel")]
        [InlineData("buttonNext")]
        public void Change_ThroughTheWizard_RollsBackOnCancel_AndSavesOnDone(string button)
        {
            Store("Front", PrinterModel.TSP800II);
            Start();
            // A cancelled New before leaves no new-connection driver notice for the change.
            Click("buttonNew");
            Click("buttonReturnToDashboard");
            Click("buttonChange");
            // Selecting the item raises the list view's selection change; Pump lets the wizard
            // copy it to the label.
            Find<ListView>("listView_InterfaceTypes").Items.Cast<ListViewItem>().First(i => i.Text == "Parallel").Selected = true;
            Pump();
            Assert.Equal("Parallel", Find<Label>("labelInterfaceTypeValue").Text);

            // Cancel is pressed once; Next is pressed twice to finish, which asks the save
            // confirmation answered by the queued OK. In the cancel case no dialog appears and OK
            // is left in the queue.
            bool done = button == "buttonNext";
            answers.Enqueue("OK");
            Click(button);
            if (done) { Click(button); }
            Assert.Equal(done ? "Parallel" : "Ethernet", Find<Label>("labelInterfaceTypeValue").Text);
            Assert.Equal(done ? InterfaceType.Parallel : InterfaceType.Ethernet, PrinterConnection.TryGetStoredConnections(null).Single().InterfaceType);
            // Exact equality: finishing asks one question and cancelling none.
            Assert.Equal(done ? new[] { Res.String_MessageBoxCaption_Confirmation + ": " + Res.String_SaveChanges_Confirmation } : new string[0], asked);
        }

        [Theory]
        [InlineData("online")]
        [InlineData("offline")]
        [InlineData("unreachable")]
        public void CheckConnection_SendsTheCheckPrint_OrTellsTheFailure(string state)
        {
            Store("Front", PrinterModel.TSP800II);
            printer.Offline = state == "offline";
            // Stopped before Start, so nothing listens on the port.
            if (state == "unreachable") { printer.Stop(); }
            Start();
            Click("buttonCheck");

            if (state == "online")
            {
                Assert.Empty(asked);
                // Received waits 300 ms before reading, giving the StandIn time to write the check
                // print.
                Assert.Contains("Connection check print.\n\u001bd3", Received());
            }
            else
            {
                // The expected message fills its second placeholder with an empty string and trims
                // both ends, so only that text must appear in the one dialog shown.
                string told = state == "offline" ? Res.String_PrinterOffline : String.Format(Res.String_PrinterCommunicationFailed, "TCP:127.0.0.1", "").Trim();
                Assert.Contains(told, Assert.Single(asked));
                Assert.DoesNotContain("check print", Received());
            }
        }

        [Fact]
        public void Help_ListsTheEntries_AndTellsWhenOneIsMissing()
        {
            Store("Front", PrinterModel.TSP800II);
            Start();
            // Three dialogs in order: the help list gets Open, the message that the entry is
            // missing gets OK, and the help list, shown again, gets Close.
            answers.Enqueue("Open");
            answers.Enqueue("OK");
            answers.Enqueue("Close");
            Click("buttonShowHelp");

            Assert.StartsWith("Help: " + Res.String_PrinterUtility_HelpTitle, asked[0]);
            Assert.Contains(Res.String_HelpNotAvailable, asked[1]);
        }

        [Fact]
        public void WindowsPrinterQueueSwitch_FallsBackToTheStoredConnectionWithItsWarning()
        {
            Store("Front", PrinterModel.TSP800II);
            // The queue name is unknown, so exactly one warning appears and the stored connection
            // is loaded instead.
            Start("-WindowsPrinterQueue", "No such queue");
            Assert.Contains(Res.String_WindowsPrinterQueue_ConnectionNotEstablished_AnotherLoaded, Assert.Single(asked));
            Assert.Equal(new[] { "Front" }, Listed());
        }

        //******************************************************************************************************
        //*** PrinterConnection's rules
        //******************************************************************************************************
        [Fact]
        public void StoredConnection_ReadsBackItsNameAndValues_Unchanged()
        {
            Store("Front Desk", PrinterModel.SP700_Cutter_9w, PrinterEmulation.StarPageMode, InterfaceType.Serial, "COM2", "Baud=9600 bps");
            IManagedPrinterConnection c = Assert.Single(PrinterConnection.TryGetStoredConnections(null));
            // Every value, the name included, reads back as saved; a loaded connection is named
            // and unchanged.
            Assert.Equal(new object[] { "Front Desk", true, false, PrinterModel.SP700_Cutter_9w, PrinterEmulation.StarPageMode, InterfaceType.Serial, "COM2", "Baud=9600 bps" },
                         new object[] { c.Name, c.IsNamed, c.IsChanged, c.PrinterModel, c.PrinterEmulation, c.InterfaceType, c.PortName, c.PortSettings });
        }

        [Fact]
        public void Rollback_RestoresTheValuesAndChangeStateOfTheRollbackPoint()
        {
            IManagedPrinterConnection c = Store("Front", PrinterModel.TSP800II);
            int changes = 0;
            c.SubscribePrinterConnectionChangedEvent(delegate { changes++; });
            c.SetRollbackPoint();
            // Setting the model it already has neither marks a change nor raises the event.
            c.PrinterModel = PrinterModel.TSP800II;
            Assert.False(c.IsChanged);
            c.PortName = "COM1";
            c.InterfaceType = InterfaceType.Serial;
            Assert.True(c.IsChanged);
            // Two real changes give two events.
            Assert.Equal(2, changes);

            c.Rollback();
            Assert.Equal(new object[] { "TCP:127.0.0.1", InterfaceType.Ethernet, false }, new object[] { c.PortName, c.InterfaceType, c.IsChanged });
            // Rollback adds a single event rather than one per restored value: 2 becomes 3.
            Assert.Equal(3, changes);
        }

        [Theory]
        [InlineData(" ", false)]
        [InlineData(null, false)]
        public void ConnectionNames_RefuseBlankAndThePlaceholder(string name, bool acceptable)
        {
            // The placeholder is refused in upper case too, so the comparison ignores case.
            Assert.Equal(acceptable, PrinterConnection.IsConnectionNameAcceptable(name == null ? Res.String_ConnectionName_Unnamed.ToUpper() : name));
        }

        /// <summary>
        /// A queue on a USB port is reached as USBPRN:&lt;queue&gt;, the form that Save's default
        /// name and the Port display cut.
        /// </summary>
        [Fact]
        public void WindowsPrinterQueueSwitch_OnAUSBQueue_SavesUnderTheDefaultName()
        {
            string spooler = Path.GetTempFileName();
            // The file holds tab-separated lines: a driver, a port named USB001, and a queue named
            // Kitchen on that port with the TSP650 cutter driver.
            File.WriteAllText(spooler, "driver\t" + PrinterModelEnumMapper.TSP650_Cutter_Driver + "\nport\tUSB001\nprinter\tKitchen\tUSB001\t" + PrinterModelEnumMapper.TSP650_Cutter_Driver + "\t0\t0\t0\t\n");
            // The program reads the spooler data from the file named here; the finally block
            // clears the variable for later tests.
            Environment.SetEnvironmentVariable("WINSPOOL_FILE", spooler);
            try
            {
                Start("-WindowsPrinterQueue", "Kitchen");
                answers.Enqueue("OK");
                Click("buttonSave");
                // The default name is the model text TSP654 followed by the port cut to
                // USB:Kitchen.
                Assert.Equal(new[] { "TSP654-USB:Kitchen" }, StoredNames());
                Assert.Equal("Kitchen", Find<Label>("labelPortNameValue").Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WINSPOOL_FILE", null);
                File.Delete(spooler);
            }
        }

        [Theory]
        [InlineData(PrinterModel.TSP650_Cutter, PrinterEmulation.ESCPOS, "usbprn:kitchen", true)]
        [InlineData(PrinterModel.TSP650_Cutter, PrinterEmulation.StarLineMode, "USBPRN:Hall", false)]
        [InlineData(PrinterModel.TSP650_TearBar, PrinterEmulation.StarLineMode, "USBPRN:Kitchen", false)]
        public void QueueConnection_TakesModelAndPortFromTheQueue_AndComparesByPrinter(PrinterModel model, PrinterEmulation emulation, string port, bool same)
        {
            PRINTER_INFO_2W queue = new PRINTER_INFO_2W { pPrinterName = "Kitchen", pDriverName = PrinterModelEnumMapper.TSP650_Cutter_Driver, pPortName = "USB001" };
            // The model comes from the driver name and USB from the USB001 port; a connection
            // built from a queue has no name.
            IManagedPrinterConnection fromQueue = InternalFactory.I.New_PrinterConnection(queue, null);
            Assert.Equal(new object[] { PrinterModel.TSP650_Cutter, InterfaceType.USB, false }, new object[] { fromQueue.PrinterModel, fromQueue.InterfaceType, fromQueue.IsNamed });
            // Rows: the same model on the same queue, spelled in lower case, compares equal;
            // another queue or another model does not.
            Assert.Equal(same, PrinterConnection.PrinterConnectionCompare(Store("Front", model, emulation, InterfaceType.USB, port), fromQueue));
        }

        [Fact]
        public void SendDataToPrinter_SendsEachSetInOrderUnderTheProgressDisplay()
        {
            IPrinterConnection c = Store("Front", PrinterModel.TSP800II);
            // Two sets with 10 ms pauses, a 5000 ms open timeout and a 30000 ms write timeout.
            // Parent null means there is no owner window.
            Assert.True(c.SendDataToPrinter(null, new[] { Encoding.ASCII.GetBytes("first"), Encoding.ASCII.GetBytes("second") }, new[] { 10, 10 }, 5000, 30000, ProgressBarStyle.Continuous, "Printing", true));
            // "firstsecond" shows the sets arrived in order with nothing between them.
            Assert.Contains("firstsecond", Received());
            Assert.Empty(asked);
        }

        [Fact]
        public void PlugIns_AnAbstractFunctionIsSkipped_AndTheFunctionsAfterItInItsLibraryLoad()
        {
            string dir = Path.Combine(Path.GetTempPath(), "PrinterUtility.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // This test assembly is copied in as a plug-in, so its own AbstractFn and ConcreteFn
            // are what the collector finds.
            File.Copy(typeof(ProgramTests).Assembly.Location, Path.Combine(dir, "PlugIn.dll"));
            try
            {
                IPrinterUtilityFn[] fns = ((IPrinterUtilityFnCollector)new PrinterUtilityFnCollector()).GetPrinterUtilityFns(dir, null);
                // The abstract base cannot be instantiated and is skipped; loading continues with
                // the class after it.
                Assert.Equal(new[] { typeof(ConcreteFn).FullName }, fns.Select(f => f.GetType().FullName));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>A plug-in's base class, before the function that derives from it.</summary>
        public abstract class AbstractFn : IPrinterUtilityFn
        {
            public void Initialize(IPrinterConnection printerConnection) { }
            public System.Drawing.Image Icon => null;
            public string Title => "Fn";
            public string Description => "";
            public Control Display => null;
            public string Help => null;
            public Version Version => null;
            public int DisplayOrderRank => 0;
        }

        /// <summary>
        /// Adds nothing to AbstractFn, but can be instantiated, so the collector loads it.
        /// </summary>
        public class ConcreteFn : AbstractFn { }

        //******************************************************************************************************
        //*** helpers
        //******************************************************************************************************
        private static IManagedPrinterConnection Store(string name, PrinterModel model, PrinterEmulation emulation = PrinterEmulation.ESCPOS,
                                                      InterfaceType interfaceType = InterfaceType.Ethernet, string port = "TCP:127.0.0.1", string settings = "")
        {
            // No main form is attached. The defaults target the StandIn over TCP, and Save(name)
            // writes under StoragePath. The returned object stays usable, for example to register
            // it as active.
            IManagedPrinterConnection c = InternalFactory.I.New_PrinterConnection((IMainForm)null);
            c.PrinterModel = model;
            c.PrinterEmulation = emulation;
            c.InterfaceType = interfaceType;
            c.PortName = port;
            c.PortSettings = settings;
            c.Save(name);
            return c;
        }

        private static string[] StoredNames()
        {
            // Read back from the registry rather than from the form, so these names show what was
            // saved.
            return PrinterConnection.TryGetStoredConnections(null).Select(c => c.Name).ToArray();
        }

        private void Start(params string[] args)
        {
            form = InternalFactory.I.New_MainForm();
            // The presenter wires itself to the form; its return value is not kept.
            InternalFactory.I.New_MainPresenter(form, args);
            form.Form.Show();
            // Without this pump, load-time work such as opening the first-start wizard would not
            // have run before the asserts.
            Pump();
        }

        private static void Pump()
        {
            // About 100 ms in total, one timer interval, so queued invokes and a tick get their
            // chance.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private T Find<T>(string name) where T : Control
        {
            // The first match, unlike PrinterSettingsTests.Find; a missing name throws
            // IndexOutOfRangeException.
            return (T)form.Form.Controls.Find(name, true)[0];
        }

        private void Click(string button)
        {
            Find<Button>(button).PerformClick();
            // The pump after each click lets work the click queued finish before the next step.
            Pump();
        }

        private string[] Listed()
        {
            // The list's items are expected to be strings; any other item type makes Cast throw.
            return Find<ListBox>("listBoxConnections").Items.Cast<string>().ToArray();
        }

        private string Received()
        {
            Thread.Sleep(300);
            // The stand-in may be appending to the file while it is read.
            using (StreamReader input = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.ASCII))
            {
                return input.ReadToEnd();
            }
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Depth first, each control before its children.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Notes the last opened dialog's caption and texts, then answers it once the timer's tick
        /// is over, so a dialog that the answer opens is answered too.
        /// </summary>
        private void Answer()
        {
            // Only visible modal forms with a CancelButton count, so the main form is skipped, and
            // the most recently opened dialog is taken.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.CancelButton != null);
            if (answering || dialog == null) { return; }
            // Labels carry message and prompt texts; ListView items carry the help list's entries.
            IEnumerable<string> texts = All(dialog).OfType<Label>().Select(l => l.Text)
                .Concat(All(dialog).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>().Select(i => i.Text)));
            asked.Add(dialog.Text + ": " + String.Join(" ", texts));
            // An empty queue answers "Cancel".
            string[] answer = (answers.Count > 0 ? answers.Dequeue() : "Cancel").Split('|');
            // A "text|button" answer fills the first TextBox found.
            if (answer.Length > 1) { All(dialog).OfType<TextBox>().First().Text = answer[0]; }
            Button button = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text == answer.Last());
            // With no button of that text, the dialog's CancelButton is pressed.
            if (button == null) { button = (Button)dialog.CancelButton; }
            answering = true;
            // BeginInvoke defers the click until this tick's handler has returned. The flag is
            // cleared before the click, so a dialog the click opens is answered on a later tick
            // inside its own loop: in the help test, Open leads to the missing-entry message,
            // answered OK, then the list gets Close.
            dialog.BeginInvoke((MethodInvoker)delegate { answering = false; button.PerformClick(); });
        }
    }
}
