/*
 * These tests drive the OPOS registry page through its real controls on a shown form: they type
 * into text boxes, click buttons by control name, and then read the values stored under the
 * POSPrinter key of HKLM. The constructor builds the presenter around an AnsweringView. That view
 * records the text of each message shown through the view interface and answers Yes/No prompts
 * with a settable result, so overwrite and delete confirmations can be steered without a user.
 * Dispose puts back the shared Factory.I, which one test replaces. It then removes registry state:
 * either the first key of the path that was missing before the test, or the subkeys and values
 * whose names start with this test's random device name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using RaldaNia.PrinterUtility.OPOSRegistryFn;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using Xunit;
using Res = RaldaNia.PrinterUtility.OPOSRegistryFn.Properties.Resources;

namespace PrinterUtility.Tests.OPOSRegistry
{
    /// <summary>
    /// The OPOS registry page (real OPOSRegistryView, OPOSRegistryPresenter, POSPrinterRegistration and
    /// registry plumber) on HKLM, which Mono keeps under MONO_REGISTRY_PATH (or /etc/mono/registry).
    /// Every key and value a test makes is deleted again.
    /// </summary>
    [Collection("WinForms")]
    public class OPOSRegistryTests : IDisposable
    {
        /// <summary>
        /// Each registered device is a subkey of this key. Each logical name is a string value on
        /// the key itself, whose data is the device name: the test that deletes through All Devices
        /// expects device+"b_L" to hold device+"b".
        /// </summary>
        const string PosKey = @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";
        /// <summary>
        /// This is evaluated when the test instance is built, before anything is registered. It is
        /// null when the whole path already exists; in that case Dispose deletes only entries named
        /// after this test's device.
        /// </summary>
        readonly string created = FirstMissingKey();
        /// <summary>
        /// An eight-character random hex suffix keeps runs from clashing with each other and with
        /// real devices. Every key and logical name a test makes starts with this text, so Dispose
        /// can find them all by prefix.
        /// </summary>
        readonly string device = "TestDevice" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly TestConnection conn = new TestConnection();
        /// <summary>
        /// The factory is captured before any test can swap Factory.I, so Dispose can restore it.
        /// </summary>
        readonly IFactory factory = Factory.I;
        readonly Form form = new Form();
        /// <summary>
        /// Answer starts as Yes, so confirmations are accepted unless a test changes it.
        /// </summary>
        readonly AnsweringView view = new AnsweringView();

        public OPOSRegistryTests()
        {
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            // The presenter's return value is not kept; the tests reach it only through the view's
            // controls and message log.
            factory.New_OPOSRegistryPresenter(view, conn);
        }

        public void Dispose()
        {
            // The factory is restored first, so a DeletingFactory left by a failed assertion
            // cannot leak into later tests of the WinForms collection.
            Factory.I = factory;
            form.Dispose();
            // If the test created part of the path, deleting that whole tree also removes PosKey
            // and everything beneath it, so nothing else is needed.
            if (created != null)
            {
                Registry.LocalMachine.DeleteSubKeyTree(created, false);
                return;
            }
            // Otherwise the key existed before the test and is opened writable to remove only this
            // test's entries.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PosKey, true))
            {
                // Key names are compared ignoring case, as the registry does. The prefix also
                // catches the second device, device+"b".
                foreach (string name in key.GetSubKeyNames().Where(n => n.StartsWith(device, StringComparison.OrdinalIgnoreCase)))
                    key.DeleteSubKeyTree(name);
                // These values are the logical names the tests added, such as device+"_L1" and
                // device+"_Other".
                foreach (string name in key.GetValueNames().Where(n => n.StartsWith(device)))
                    key.DeleteValue(name);
            }
        }

        /// <summary>
        /// The test registers once and adds a logical name. Registering the same name again always
        /// asks first. A No keeps the existing names, while a Yes clears the device's logical names
        /// from the list and from the POSPrinter key and writes the device again.
        /// </summary>
        [Fact]
        public void Register_OverwritesAnExistingNameOnlyAfterYes()
        {
            Register(device);
            Assert.Equal("TSP800E", Value(device, "Model"));
            AddLogicalName(device + "_L1");

            view.Answer = DialogResult.No;
            Register(device);
            // The overwrite prompt is formatted with the device name, and it is the latest message
            // recorded.
            Assert.Equal(string.Format(Res.Msg_Overwrite, device), view.Messages.Last());
            Assert.Equal(new[] { device + "_L1" }, LogicalNames());

            view.Answer = DialogResult.Yes;
            Register(device);
            Assert.Empty(LogicalNames());
            Assert.Null(Value(null, device + "_L1"));
            Assert.Equal("TSP800E", Value(device, "Model"));
        }

        /// <summary>
        /// For each model, the test checks whether a line width can be chosen. Choosing Japan adds
        /// "-J" to the model name and switches DeviceClass. Load replaces unsaved edits with stored
        /// values, and Reset Defaults followed by Save writes the defaults.
        /// </summary>
        [Theory]
        [InlineData(PrinterModel.TSP800, "TSP800E", "7", "8", "")] // not in the load's tables: no line width
        [InlineData(PrinterModel.BSC10BR, "BSC10BRE", "13", "14", "150")] // the last width its load accepts
        public void EditSaveLoadBack_ThenResetDefaults(PrinterModel model, string name, string normal, string japan, string width)
        {
            conn.PrinterModel = model;
            Register(device);
            ComboBox widths = Find<ComboBox>("comboBox_LineWidth");
            // An empty width in the data row means the line-width box is disabled for that model.
            Assert.Equal(width.Length > 0, widths.Enabled);
            Assert.False(Find<CheckBox>("checkBox_NvBitImage").Enabled); // neither accepts "1"
            // The last width offered is picked; for BSC10BR the row expects it to read back as
            // "150".
            if (widths.Enabled) widths.SelectedIndex = widths.Items.Count - 1;
            Find<ComboBox>("comboBox_CharacterRegion").SelectedIndex = (int)POSPrinterCharacterRegion.Japan;
            Assert.Equal(name + "-J", Find<TextBox>("textBox_Model").Text);
            Find<TextBox>("textBox_Timeout").Text = "20000";
            Click("button_Save");
            // The values are read in the order of the name array. For the TSP800 row this is
            // DeviceClass "8", Model "TSP800E-J" and Timeout "20000".
            Assert.Equal(new[] { japan, name + "-J", "20000" }, new[] { "DeviceClass", "Model", "Timeout" }.Select(n => Value(device, n)));

            // The timeout box is changed without saving. Load must show the stored 20000 again,
            // which proves it reads the registry rather than keeping the box.
            Find<TextBox>("textBox_Timeout").Text = "1";
            Click("button_Load");
            Assert.Equal((int)POSPrinterCharacterRegion.Japan, Find<ComboBox>("comboBox_CharacterRegion").SelectedIndex);
            Assert.Equal("20000", Find<TextBox>("textBox_Timeout").Text);
            Assert.Equal(width, widths.Text);

            // The sequence Reset, Save, Load ends with the save confirmation still the latest
            // message, so Load recorded no message after it.
            Click("button_ResetDefaults");
            Click("button_Save");
            Click("button_Load");
            Assert.Equal(Res.Msg_Saved, view.Messages.Last());
            // Defaults as written: DeviceClass goes back to the row's normal class (for example
            // "7"), Model loses "-J", Timeout is "10000" and CapRecNvBitImage is "0".
            Assert.Equal(new[] { normal, name, "10000", "0" }, new[] { "DeviceClass", "Model", "Timeout", "CapRecNvBitImage" }.Select(n => Value(device, n)));
            Assert.Equal("10000", Find<TextBox>("textBox_Timeout").Text);
        }

        [Fact]
        public void Register_NamesATUP542AfterTheTUP500Family()
        {
            // For TUP542 the stored Model is "TUP500E" rather than a name of its own.
            conn.PrinterModel = PrinterModel.TUP542;
            Register(device);
            Assert.Equal("TUP500E", Value(device, "Model"));
        }

        [Fact]
        public void LogicalNames_TakenOnesRefused_OthersDevicesNotListed_Delete()
        {
            // This maps device+"_Other" to device+"x", a device that is never registered, so the
            // name is taken by a device other than the one being edited.
            Registry.LocalMachine.CreateSubKey(PosKey).SetValue(device + "_Other", device + "x");
            Register(device);
            AddLogicalName(device + "_L1");
            // The second add of the same name is refused, as is device+"_Other" below, because it
            // already belongs to another device.
            AddLogicalName(device + "_L1");
            AddLogicalName(device + "_Other");
            Assert.Equal(new[] { device + "_L1" }, LogicalNames());
            // Exactly two messages are recorded, so registering and the first add show none.
            Assert.Equal(new[] { string.Format(Res.Msg_LogicalNameExists, device + "_L1"), string.Format(Res.Msg_LogicalNameExists, device + "_Other") }, view.Messages);
            Assert.Equal(device + "x", Value(null, device + "_Other"));

            // Deleting the selected name removes both the list entry and the value on the
            // POSPrinter key.
            Find<ListBox>("listBox_LogicalNames").SelectedIndex = 0;
            Click("button_DeleteLogicalName");
            Assert.Empty(LogicalNames());
            Assert.Null(Value(null, device + "_L1"));
        }

        /// <summary>
        /// Two devices each get a logical name. The All Devices dialog then deletes only `device`,
        /// whose key and logical name must go while the other device's stay. The entry area is
        /// disabled because the device being edited no longer exists.
        /// </summary>
        [Fact]
        public void AllDevices_DeleteRemovesTheKeyAndItsLogicalNames()
        {
            Register(device + "b");
            AddLogicalName(device + "b_L");
            Register(device);
            AddLogicalName(device + "_L1");
            // From here the All Devices button gets the scripted dialog; Dispose puts the original
            // factory back.
            Factory.I = new DeletingFactory(factory, device);
            Click("button_AllDevices");

            Assert.Null(Registry.LocalMachine.OpenSubKey(PosKey + @"\" + device));
            Assert.Null(Value(null, device + "_L1"));
            Assert.Equal(device + "b", Value(null, device + "b_L"));
            Assert.Equal("TSP800E", Value(device + "b", "Model"));
            Assert.False(Find<GroupBox>("groupBox_Entry").Enabled);
        }

        [Theory]
        [InlineData(InterfaceType.Serial, PrinterEmulation.ESCPOS, "COM3", "Baud=38400 bps,Parity=Even,Data Bits=7,Stop Bit=1,Character Type=ASCII (ANK) Extend,Output Protocol=None,Return Protocol=Hardware", "1,2,38400,2,0,0,1,TSP800D")]
        [InlineData(InterfaceType.Serial, PrinterEmulation.StarLineMode, "COM1", "9600,n,8,2,n", "4,0,9600,0,1,1,0,TSP800D")]
        [InlineData(InterfaceType.Ethernet, PrinterEmulation.StarLineMode, "TCP:127.0.0.1", "", "1024,16777343,9600,0,1,0,1,TSP800E")]
        public void Create_WritesTheConnectionsValues_ThatLoadAccepts(InterfaceType type, PrinterEmulation emulation, string port, string settings, string expected)
        {
            conn.InterfaceType = type;
            conn.PrinterEmulation = emulation;
            conn.PortName = port;
            conn.PortSettings = settings;
            // With addRequest true, the registration writes the connection's fields under the
            // device key.
            factory.New_POSPrinterRegistration(device, conn, true, false);
            // The values are joined in the order of the name array. For example, the long
            // key=value serial string on COM3 gives "1,2,38400,2,0,0,1,TSP800D", and the short
            // "9600,n,8,2,n" form on COM1 gives "4,0,9600,0,1,1,0,TSP800D".
            Assert.Equal(expected, string.Join(",", new[] { "Interface", "Port", "Baud", "Parity", "Data", "Stop", "FlowControl", "Model" }.Select(n => Value(device, n))));
            Assert.Equal(emulation == PrinterEmulation.ESCPOS ? "1" : "2", Value(device, "Emulation"));
            // Constructing with addRequest false reads the device back, so the row passes only if
            // that read accepts what was just written.
            factory.New_POSPrinterRegistration(device, conn, false, false);
        }

        /// <summary>
        /// Accepted timeouts run from 200 to 30000 inclusive; 199 and 30001 make the setter throw
        /// before anything is saved.
        /// </summary>
        [Theory]
        [InlineData(199u, false)]
        [InlineData(200u, true)]
        [InlineData(30000u, true)]
        [InlineData(30001u, false)]
        public void Timeout_TakesOnlyWhatLoadAccepts(uint timeout, bool taken)
        {
            IPOSPrinterRegistration registration = factory.New_POSPrinterRegistration(device, conn, true, false);
            if (!taken)
            {
                Assert.ThrowsAny<Exception>(() => registration.TimeOut = timeout);
                return;
            }
            registration.TimeOut = timeout;
            registration.SaveRegistration();
            // The timeout is saved and reread through a fresh registration, so the value has made
            // the round trip through the registry.
            Assert.Equal(timeout, factory.New_POSPrinterRegistration(device, conn, false, false).TimeOut);
        }

        [Theory]
        [InlineData(PrinterModel.TSP800, true)]
        [InlineData(PrinterModel.TM_T88II, false)] // no OPOS device class
        public void Entry_OffersThePageForModelsWithADeviceClass(PrinterModel model, bool offered)
        {
            IPrinterUtilityFn fn = new OPOSRegistryFn();
            conn.PrinterModel = model;
            if (offered)
            {
                // For a model with a device class, Initialize succeeds and Display is the registry
                // view. Otherwise Initialize throws FunctionNotSupportedException.
                fn.Initialize(conn);
                Assert.IsAssignableFrom<OPOSRegistryView>(fn.Display);
            }
            else Assert.Throws<FunctionNotSupportedException>(() => fn.Initialize(conn));
        }

        /// <summary>
        /// The method walks PosKey one prefix at a time ("SOFTWARE", then "SOFTWARE\OLEforRetail",
        /// and so on) and returns the first prefix that cannot be opened. If only SOFTWARE exists,
        /// it returns "SOFTWARE\OLEforRetail"; if every prefix exists, it returns null.
        /// </summary>
        static string FirstMissingKey()
        {
            string path = null;
            foreach (string part in PosKey.Split('\\'))
            {
                path = path == null ? part : path + @"\" + part;
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
                    if (key == null) return path;
            }
            return null;
        }

        /// <summary>A value of the device's key, or of the POSPrinter key (logical names) for a null device.</summary>
        static string Value(string device, string name)
        {
            // The result is null both when the key is missing and when the value is missing, so
            // asserting null covers a deleted device and a deleted logical name.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(device == null ? PosKey : PosKey + @"\" + device))
                return key == null ? null : (string)key.GetValue(name);
        }

        /// <summary>
        /// Controls are searched through all nested containers. The first match is used, and an
        /// unknown name throws IndexOutOfRangeException.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)view.Controls.Find(name, true)[0];

        void Click(string button) => Find<Button>(button).PerformClick();

        void Register(string name)
        {
            Find<TextBox>("textBox_DeviceName").Text = name;
            Click("button_Register");
        }

        void AddLogicalName(string name)
        {
            Find<TextBox>("textBox_LogicalName").Text = name;
            Click("button_AddLogicalName");
        }

        string[] LogicalNames() => Find<ListBox>("listBox_LogicalNames").Items.Cast<string>().ToArray();
    }

    /// <summary>
    /// The interface is implemented again here, so the presenter's ShowMessageBox calls through
    /// IOPOSRegistryView reach this method instead of showing a real box.
    /// </summary>
    internal class AnsweringView : OPOSRegistryView, IOPOSRegistryView
    {
        internal readonly List<string> Messages = new List<string>();
        internal DialogResult Answer = DialogResult.Yes;

        DialogResult IOPOSRegistryView.ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Messages.Add(text);
            // Only Yes/No prompts get the settable Answer; every other message is answered OK.
            return buttons == MessageBoxButtons.YesNo ? Answer : DialogResult.OK;
        }
    }

    /// <summary>Hands out the real dialog, in which the user deletes one device and confirms.</summary>
    internal class DeletingFactory : IFactory
    {
        readonly IFactory factory;
        readonly string device;

        internal DeletingFactory(IFactory factory, string device)
        {
            this.factory = factory;
            this.device = device;
        }

        IAllDeviceListView IFactory.New_AllDeviceListView() => new DeletingDeviceList(device);
        IOPOSRegistryView IFactory.New_OPOSRegistryView() => factory.New_OPOSRegistryView();
        void IFactory.New_OPOSRegistryPresenter(IOPOSRegistryView view, IPrinterConnection printerConnection) => factory.New_OPOSRegistryPresenter(view, printerConnection);
        IPOSPrinterRegistration IFactory.New_POSPrinterRegistration(string deviceName, IPrinterConnection printerConnection, bool addRequest, bool overwriteExisting)
            => factory.New_POSPrinterRegistration(deviceName, printerConnection, addRequest, overwriteExisting);
    }

    internal class DeletingDeviceList : AllDeviceListView, IAllDeviceListView
    {
        readonly string device;

        internal DeletingDeviceList(string device) => this.device = device;

        /// <summary>
        /// The modal dialog is replaced by a plain Show so the test does not block. The list item
        /// matching the device exactly is selected and Delete is clicked; the dialog's confirmation
        /// is answered by ShowMessageBox below.
        /// </summary>
        void IAllDeviceListView.ShowDialog(IWin32Window parent)
        {
            Show();
            ListBox list = (ListBox)Controls.Find("listBox_POSDevices", true)[0];
            list.SelectedIndex = list.FindStringExact(device);
            ((Button)Controls.Find("button_Delete", true)[0]).PerformClick();
            Close();
        }

        /// <summary>
        /// Every question the dialog asks is answered Yes, which confirms the delete.
        /// </summary>
        DialogResult IAllDeviceListView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => DialogResult.Yes;
    }

    internal class TestConnection : IPrinterConnection
    {
        public PrinterModel[] SupportedPrinterModels { get; set; }
        public PrinterModel PrinterModel { get; set; } = PrinterModel.TSP800;
        public PrinterEmulation[] SupportedPrinterEmulations { get; set; }
        public PrinterEmulation PrinterEmulation { get; set; } = PrinterEmulation.StarLineMode;
        public InterfaceType[] SupportedInterfaceTypes { get; set; }
        public InterfaceType InterfaceType { get; set; } = InterfaceType.Ethernet;
        public string PortName { get; set; } = "TCP:127.0.0.1";
        public string PortSettings { get; set; } = "";

        public void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler) { }

        public bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus) => throw new NotSupportedException();

        public void SendDataToPrinter(byte[] data, bool checkOnlineStatus) => throw new NotSupportedException();
    }
}
