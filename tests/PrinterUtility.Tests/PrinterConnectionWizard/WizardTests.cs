/*
 * These tests cover the pages of the printer connection wizard. Each page view is created, its
 * presenter is bound to a Connection that only stores values and counts changes, and the view is
 * placed on a shown form. The tests then set controls by name and read the connection's fields.
 * Answering runs an action while a 100 ms timer closes, or hands to a callback, each modal form
 * that opens; it returns the type names of the dialogs it saw, so a test can count message boxes
 * without a user. The USB and Ethernet pages are steered through environment variables naming a
 * device list file and a TCP port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using RaldaNia.Helpers.WizardControl;
using RaldaNia.PrinterUtility.PrinterConnectionWizard;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using Xunit;

namespace PrinterUtility.Tests.PrinterConnectionWizard
{
    /// <summary>
    /// A connection that only holds its values and counts its changed events.
    /// </summary>
    class Connection : IPrinterConnection
    {
        /// <summary>
        /// A single delegate holds every handler, because subscriptions are combined with +=.
        /// </summary>
        PrinterConnectionChangedEventHandler changed;
        PrinterModel model; PrinterEmulation emulation; InterfaceType type = InterfaceType.NotSet; string portName = "", portSettings = "";
        /// <summary>
        /// This counts every setter call, including one that stores the same value again.
        /// </summary>
        public int Changes;
        /// <summary>
        /// The count is raised before the handlers run, so a handler reading Changes already sees
        /// the new value.
        /// </summary>
        void Changed() { Changes++; if (changed != null) changed(this); }
        public void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler) { changed += handler; }
        public PrinterModel[] SupportedPrinterModels { get; set; }
        public PrinterEmulation[] SupportedPrinterEmulations { get; set; }
        public InterfaceType[] SupportedInterfaceTypes { get; set; }
        public PrinterModel PrinterModel { get { return model; } set { model = value; Changed(); } }
        public PrinterEmulation PrinterEmulation { get { return emulation; } set { emulation = value; Changed(); } }
        public InterfaceType InterfaceType { get { return type; } set { type = value; Changed(); } }
        public string PortName { get { return portName; } set { portName = value; Changed(); } }
        public string PortSettings { get { return portSettings; } set { portSettings = value; Changed(); } }
        public bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus) { throw new NotSupportedException(); }
        public void SendDataToPrinter(byte[] data, bool checkOnlineStatus) { throw new NotSupportedException(); }
    }

    [Collection("WinForms")]
    public class WizardTests
    {
        readonly Connection connection = new Connection();
        readonly Form form = new Form { Size = new System.Drawing.Size(600, 500) };

        static T Find<T>(Control view, string name) where T : Control
        {
            // Single makes the lookup fail if the name is missing or appears more than once in the
            // view.
            return (T)view.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Shows the port view in a form, like the wizard does.
        /// </summary>
        Control Show(Control view)
        {
            // xUnit creates a new instance for each test, so every test gets its own form.
            form.Controls.Add(view);
            form.Show();
            return view;
        }

        /// <summary>
        /// While act runs, every dialog that opens is handed to answer (message boxes are closed).
        /// </summary>
        static List<string> Answering(Action act, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            List<Form> handled = Application.OpenForms.Cast<Form>().ToList();
            // A Windows Forms timer ticks on the UI thread's message loop. It fires only while act
            // pumps messages, for example inside a modal dialog's or message box's own loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A dialog is answered once: answering may open a message box.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Except(handled).Where(f => f.Visible && f.Modal).ToList())
                {
                    // The dialog is marked handled before it is answered, so a later tick does not
                    // touch it again.
                    handled.Add(dialog);
                    seen.Add(dialog.GetType().Name);
                    Form open = dialog;
                    // Mono does not tick a timer again inside its own tick, so the answer runs later.
                    if (dialog is TemporaryIPAddressInput && answer != null) open.BeginInvoke((MethodInvoker)(() => answer(open))); else open.Close();
                }
            };
            timer.Start();
            // The timer is disposed even when act throws, so no later tick closes forms of other
            // tests.
            try { act(); } finally { timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// The wizard offers the connection's interface types, and Next waits for a type and its port.
        /// </summary>
        [Fact]
        public void Wizard_OffersTheInterfaceTypes_NextWaitsForTypeAndPort()
        {
            IWizard wizard = Factory.I.New_PrinterConnectionWizard(false, true, connection);
            Show(wizard.View);
            Button next = Find<Button>(wizard.View, "buttonNext");
            ListView types = Find<ListView>(wizard.View, "listView_InterfaceTypes");
            // The four types are listed in this order; Ethernet is item 3.
            Assert.Equal(new[] { "Serial", "Parallel", "USB", "Ethernet" }, types.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.False(next.Enabled);

            // Selecting a type sets the connection at once, but Next stays disabled until a port,
            // here an address, is given.
            types.Items[3].Selected = true;
            Assert.Equal(InterfaceType.Ethernet, connection.InterfaceType);
            Assert.False(next.Enabled);
            Find<RaldaNia.Helpers.IPAddress.IPAddressInputBox>(wizard.View, "ipAddressInputBox_Address").IPAddress = IPAddress.Loopback;
            Assert.True(next.Enabled);
            form.Dispose();
        }

        [Fact]
        public void PrinterModel_SetsModelAndEmulation_EveryEmulationOffered()
        {
            IPrinterModelView view = new PrinterModelView();
            new PrinterModelPresenter(view, connection);
            Show(view.View);
            // The item "TSP654" maps to TSP650_Cutter, and the description label names the model.
            Find<ComboBox>(view.View, "comboBox_PrinterModel").SelectedItem = "TSP654";
            ComboBox emulations = Find<ComboBox>(view.View, "comboBox_PrinterEmulation");
            emulations.SelectedItem = PrinterEmulationEnumMapper.ESCPOS;
            Assert.Equal(PrinterModel.TSP650_Cutter, connection.PrinterModel);
            Assert.Equal(PrinterEmulation.ESCPOS, connection.PrinterEmulation);
            Assert.Equal("Star TSP650 Cutter (TSP654)", Find<Label>(view.View, "label_Description").Text);
            // The emulation box offers every value in PrinterEmulationEnumMapper.Values, in that
            // order.
            Assert.Equal(PrinterEmulationEnumMapper.Values, emulations.Items.Cast<string>());
            form.Dispose();
        }

        /// <summary>
        /// The serial settings string: what the user chooses, in the format IPrinterConnection documents; a
        /// connection's own string is shown again.
        /// </summary>
        [Fact]
        public void Serial_SetsPortNameAndSettingsString()
        {
            // The result depends on the machine's serial ports, so the test takes one of two
            // paths.
            string[] ports = SerialPort.GetPortNames();
            ISerialPortView view = new SerialPortView();
            // Constructing the presenter runs inside Answering because, with no ports, it shows
            // exactly one dialog, as asserted below.
            List<string> dialogs = Answering(() => new SerialPortPresenter(view, connection));
            Show(view.View);
            if (ports.Length == 0)
            {
                Assert.Single(dialogs);
                return;
            }
            // The first port found becomes the connection's port without any user choice.
            Assert.Equal(ports[0], connection.PortName);
            Find<ComboBox>(view.View, "comboBox_BaudRate").SelectedItem = "38400";
            Find<ComboBox>(view.View, "comboBox_Parity").SelectedItem = "Odd";
            Find<ComboBox>(view.View, "comboBox_FlowControl").SelectedItem = "XON/XOFF";
            // Data bits 8, stop bit 1 and the character type keep their defaults. The chosen baud,
            // parity and flow control fill their keys, with flow control written as the Return
            // Protocol.
            const string settings = "Baud=38400 bps,Parity=Odd,Data Bits=8,Stop Bit=1,Character Type=ASCII (ANK) Extend,Output Protocol=None,Return Protocol=XON/XOFF";
            Assert.Equal(settings, connection.PortSettings);

            // A second presenter on the same connection parses the stored string back into its
            // boxes and writes the identical string.
            ISerialPortView again = new SerialPortView();
            new SerialPortPresenter(again, connection);
            Assert.Equal("38400", Find<ComboBox>(again.View, "comboBox_BaudRate").SelectedItem);
            Assert.Equal("XON/XOFF", Find<ComboBox>(again.View, "comboBox_FlowControl").SelectedItem);
            Assert.Equal(settings, connection.PortSettings);
            form.Dispose();
        }

        [Fact]
        public void Parallel_SetsThePortChosen()
        {
            IParallelPortView view = new ParallelPortView();
            new ParallelPortPresenter(view, connection);
            Show(view.View);
            // LPT1 is set as soon as the presenter is made, and each choice replaces the port at
            // once.
            Assert.Equal("LPT1", connection.PortName);
            Find<ComboBox>(view.View, "comboBox_Port").SelectedItem = "LPT2";
            Assert.Equal("LPT2", connection.PortName);
            form.Dispose();
        }

        /// <summary>
        /// The model's vendor-class ports are listed and one is set; a refused (empty) list shows
        /// the explanation instead, and the connection has no port.
        /// </summary>
        [Fact]
        public void USB_ListsTheModelsPorts_AndExplainsWhenThereAreNone()
        {
            // The test writes two device lines to a temporary file and points RALDANIA_USB_DEVICES
            // at it. Each line holds an ID, a port and a device ID string with an MDL field. For
            // model TSP800 only the COM7 line is listed, as "USBVEN:COM7", and the FVP10 line on
            // COM8 is left out.
            string list = Path.GetTempFileName();
            string previousPath = Environment.GetEnvironmentVariable("PATH"), previousSpooler = Environment.GetEnvironmentVariable("WINSPOOL_FILE");
            File.WriteAllText(list, "USB\\VID_0519&PID_0002 COM7 USB\\VID_0519&PID_0002;PID_0002;MDL:TSP800 (STR_T-U001);MFG:Star;CLS:PRINTER\n"
                + "USB\\VID_0519&PID_0002 COM8 USB\\VID_0519&PID_0002;PID_0002;MDL:FVP10 (STR_T-001);MFG:Star;CLS:PRINTER\n");
            Environment.SetEnvironmentVariable("RALDANIA_USB_DEVICES", list);
            // No spooler stand-in runs, so its USB queues add no ports.
            Environment.SetEnvironmentVariable("WINSPOOL_FILE", null);
            // The test's output directory goes first on PATH, so a program the page looks up by
            // name there is found before any other copy.
            Environment.SetEnvironmentVariable("PATH", AppDomain.CurrentDomain.BaseDirectory + Path.PathSeparator + previousPath);
            try
            {
                connection.PrinterModel = PrinterModel.TSP800;
                IUSBPortView view = new USBPortView();
                new USBPortPresenter(view, connection);
                Show(view.View);
                ListBox ports = Find<ListBox>(view.View, "listBox_Ports");
                Assert.Equal(new[] { "USBVEN:COM7" }, ports.Items.Cast<string>());
                Assert.Equal("USBVEN:COM7", connection.PortName);

                // An emptied file plus Refresh hides the list, shows the explanation label and
                // clears the connection's port to "".
                File.WriteAllText(list, "");
                Find<Button>(view.View, "button_Refresh").PerformClick();
                Assert.False(ports.Visible);
                Assert.True(Find<Label>(view.View, "label_NoPorts").Visible);
                Assert.Equal("", connection.PortName);
            }
            finally
            {
                // All three variables and the file are restored even when an assertion fails.
                Environment.SetEnvironmentVariable("RALDANIA_USB_DEVICES", null);
                Environment.SetEnvironmentVariable("PATH", previousPath);
                Environment.SetEnvironmentVariable("WINSPOOL_FILE", previousSpooler);
                File.Delete(list);
                form.Dispose();
            }
        }

        /// <summary>
        /// Typing sets TCP:address; Search knocks at that address only and lists it when it
        /// answers, or says so; the temporary address dialog ends once the address answers.
        /// </summary>
        [Fact]
        public void Ethernet_TypedAddress_Search_AndTemporaryAddress()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            TcpListener printer = new TcpListener(IPAddress.Loopback, 0);
            printer.Start();
            // Search goes where the port library goes: the printing port that the setting names.
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", ((IPEndPoint)printer.LocalEndpoint).Port.ToString());
            INetworkPortView view = new NetworkPortView();
            new NetworkPortPresenter(view, connection);
            Show(view.View);
            // Set IP Address stays disabled until a usable address has been typed.
            Assert.False(view.ButtonSetIPAddressEnabled);
            Find<RaldaNia.Helpers.IPAddress.IPAddressInputBox>(view.View, "ipAddressInputBox_Address").IPAddress = IPAddress.Loopback;
            Assert.Equal("TCP:127.0.0.1", connection.PortName);
            Assert.True(view.ButtonSetIPAddressEnabled);

            // While the listener runs, Search opens no dialog and lists only the typed address.
            Assert.Empty(Answering(() => Find<Button>(view.View, "button_Search").PerformClick()));
            Assert.Equal(new[] { "127.0.0.1" }, Find<ListBox>(view.View, "listBox_Printers").Items.Cast<string>());
            // After the listener stops, connecting fails, so Search shows exactly one message and
            // empties the list.
            printer.Stop();
            Assert.Single(Answering(() => Find<Button>(view.View, "button_Search").PerformClick()));
            Assert.Empty(Find<ListBox>(view.View, "listBox_Printers").Items);

            // The change count is taken so the test can show that the temporary address sets the
            // connection again.
            int changes = connection.Changes;
            // The answer fills in a physical address and loopback, then clicks Assign. It runs
            // through BeginInvoke after the tick that found the dialog.
            List<string> dialogs = Answering(() => Find<Button>(view.View, "button_SetIPAddress").PerformClick(), dialog =>
            {
                Find<TextBox>(dialog, "textBox_PhysicalAddress").Text = "00-11-62-0A-0B-0C";
                Find<RaldaNia.Helpers.IPAddress.IPAddressInputBox>(dialog, "ipAddressInputBox_Address").IPAddress = IPAddress.Loopback;
                Find<Button>(dialog, "button_Assign").PerformClick();
            });
            // The dialog, then the message that the printer answers.
            Assert.Equal(2, dialogs.Count);
            Assert.Equal("TemporaryIPAddressInput", dialogs[0]);
            // The test only requires more changes than before, not an exact number.
            Assert.True(connection.Changes > changes);
            Assert.Equal("TCP:127.0.0.1", connection.PortName);
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", null);
            form.Dispose();
        }

        /// <summary>
        /// An empty address (0.0.0.0) is refused with its message before arp or the echo run.
        /// </summary>
        [Fact]
        public void TemporaryAddress_RefusesAnEmptyAddress()
        {
            TemporaryAddressInput input = new TemporaryAddressInput();
            new TemporaryIPAddressInputPresenter(null, input);
            input.Assign();
            Assert.Equal(new[] { RaldaNia.PrinterUtility.PrinterConnectionWizard.Properties.Resources.String_InvalidIPAddress }, input.Messages);
        }

        /// <summary>
        /// This fake view keeps only the Assign handler and ignores the others. Show and Close do
        /// nothing, and each message is recorded and answered OK.
        /// </summary>
        class TemporaryAddressInput : ITemporaryIPAddressInput
        {
            public AssignTemporaryIPAddressRequestedEventHandler Assign;
            public List<string> Messages = new List<string>();
            public void SubscribeAssignTemporaryIPAddressRequestedEvent(AssignTemporaryIPAddressRequestedEventHandler handler) { Assign = handler; }
            public void SubscribeCancelTemporaryIPAddressAssignmentRequestedEventHandler(CancelTemporaryIPAddressAssignmentRequestedEventHandler handler) { }
            public void SubscribeRetryTemporaryIPAddressAssignmentRequestedEventHandler(RetryTemporaryIPAddressAssignmentRequestedEventHandler handler) { }
            public void Show(IWin32Window parent) { }
            public void Close() { }
            public IWin32Window Window => null;
            public System.Net.NetworkInformation.PhysicalAddress PhysicalAddress => System.Net.NetworkInformation.PhysicalAddress.Parse("00-11-62-0A-0B-0C");
            public IPAddress IPAddress => IPAddress.Any;
            public DialogResult dialogResult => DialogResult.None;
            public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { Messages.Add(text); return DialogResult.OK; }
        }
    }
}
