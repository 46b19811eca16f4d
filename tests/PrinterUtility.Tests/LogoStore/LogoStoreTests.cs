/*
 * Runs the logo store screen end to end: a real view and presenter over a connection that writes
 * straight to a StandIn on a free local port. The StandIn appends everything it receives to
 * printer.bin. AnsweringView answers the message and file dialogs. Modal forms, such as key-code
 * entry and the editor, are answered by WhenShown timers that tick inside their modal loops. Tests
 * click named buttons and select list items. They then check list contents, recorded messages, the
 * StandIn's stored logos and, through Sent, the bytes that reached it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PrinterStandIn;
using RaldaNia.PrinterUtility.LogoStoreFn2;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using Xunit;
using Res = RaldaNia.PrinterUtility.LogoStoreFn2.Properties.Resources;

namespace PrinterUtility.Tests.LogoStore
{
    /// <summary>
    /// The logo store screen (real LogoStoreView, LogoStorePresenter and Printer) against the printer
    /// stand-in. Only the message and file dialogs are answered by the test; the key-code dialog and
    /// the editor are driven by a timer while they are shown.
    /// </summary>
    [Collection("WinForms")]
    public class LogoStoreTests : IDisposable
    {
        /// <summary>
        /// Unique to each test instance; Dispose deletes it together with everything in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "LogoStore_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The presenter keeps the local logo list in this file beside the library. Deleting it in
        /// the constructor and in Dispose makes each test start from an empty list.
        /// </summary>
        private readonly string session = Path.Combine(Path.GetDirectoryName(typeof(LogoStoreFn2).Assembly.Location), "LogoStoreFn2_LastEditData.bin");
        private readonly StandIn printer;
        private readonly Form form = new Form { Size = new Size(800, 600) };
        private readonly List<Timer> timers = new List<Timer>();
        private AnsweringView view;
        /// <summary>
        /// Counted by the key-code timer in AddLogos, one for each InputKeyCodeWindow shown.
        /// </summary>
        private int keyCodesAsked;

        public LogoStoreTests()
        {
            Directory.CreateDirectory(dir);
            File.Delete(session);
            printer = new StandIn(Path.Combine(dir, "printer.bin"));
            // Port 0 lets the listener pick a free port. PortName in StandInConnection carries no
            // port number, so the chosen one is passed in this process-wide variable, which
            // Dispose clears.
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", printer.Start(0).ToString());
            Open();
        }

        public void Dispose()
        {
            timers.ForEach(t => t.Dispose());
            form.Dispose();
            printer.Stop();
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", null);
            File.Delete(session);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AddLogos_AsksKeyCodes_ShrinksWideOnes_RefusesTallOnes()
        {
            // 40 x 20 is taken as it is. 600 x 30 is wider than the default and, after the Yes
            // answer, shrunk to 512 wide. 20 x 2400 is refused as too tall before any key code is
            // asked. That gives two codes and two messages.
            AddLogos(new Size(40, 20), new Size(600, 30), new Size(20, 2400));

            Assert.Equal(new[] { "01", "02" }, Keys("listViewLogoList"));
            Assert.Equal(2, keyCodesAsked);
            Assert.Equal(new[] { Res.String_LogoWiderThenDef_YesNo, Res.String_LogoTooTall }, view.Messages);
            Select("listViewLogoList", "02");
            Assert.StartsWith("512 x ", Find<Label>("label_PreviewSize").Text);
            Assert.NotNull(Find<PictureBox>("pictureBox_Preview").Image);
        }

        [Fact]
        public void RemoveLogo_FromTheLocalList()
        {
            AddLogos(new Size(8, 1), new Size(8, 1));
            Select("listViewLogoList", "01");
            Click("button_DeleteLogo");
            Assert.Equal(new[] { "02" }, Keys("listViewLogoList"));
        }

        [Theory]
        [InlineData("A1", true)]
        [InlineData("02", false)]      // taken
        [InlineData("A", false)]       // not two characters
        [InlineData("\u00e91", false)] // outside 20h..7Eh
        public void EditKeyCode_RefusesTakenOrInvalidCodes(string code, bool accepted)
        {
            AddLogos(new Size(8, 1), new Size(8, 1));
            ListView list = Find<ListView>("listViewLogoList");
            // OnAfterLabelEdit is protected, so it is called through reflection. It finishes a
            // label edit on item 0 (key 01) with the given text, as a user typing a new code
            // would.
            typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new LabelEditEventArgs(0, code) });

            // An accepted code replaces 01 and the list reorders; a refused one leaves the list
            // unchanged and shows a message.
            Assert.Equal(accepted ? new[] { "02", "A1" } : new[] { "01", "02" }, Keys("listViewLogoList"));
            Assert.Equal(!accepted, view.Messages.Any());
        }

        [Fact]
        public void TestPrintLocalLogo_SendsTheRasterImageAndCut()
        {
            AddLogos(new Size(16, 2));
            Select("listViewLogoList", "01");
            Click("button_TestPrintLogo");
            // 16 x 2 with the left half black gives two bytes per row, FF 00 on each row. They
            // follow the GS v 0 header with a width of 2 bytes and a height of 2 dots, and the cut
            // command 1D 56 42 00 comes after them.
            Assert.True(Sent(0x1D, 0x76, 0x30, 0x00, 0x02, 0x00, 0x02, 0x00, 0xFF, 0x00, 0xFF, 0x00, 0x1D, 0x56, 0x42, 0x00));
        }

        [Theory]
        [InlineData(true, "48 x 24 ")]
        [InlineData(false, "96 x 48 ")]
        public void EditLogo_ResizesAndTestPrints_KeepsOrCancels(bool keep, string size)
        {
            AddLogos(new Size(96, 48));
            Select("listViewLogoList", "01");
            WhenShown<LogoEditorView>(editor =>
            {
                // Value 48 sets the width to 48, and the height follows to 24 (0x18 rows). A width
                // of 48 dots is 6 bytes per row.
                Find<HScrollBar>(editor, "hScrollBar_Size").Value = 48;
                Find<Button>(editor, "button_TestPrint").PerformClick();
                // Close keeps the new size and Cancel brings back 96 x 48; the test print has been
                // sent in both cases.
                Find<Button>(editor, keep ? "button_Close" : "button_Cancel").PerformClick();
            });
            Click("button_EditLogo");

            Assert.True(Sent(0x1D, 0x76, 0x30, 0x00, 0x06, 0x00, 0x18, 0x00));
            Select("listViewLogoList", "01");
            Assert.StartsWith(size, Find<Label>("label_PreviewSize").Text);
        }

        [Fact]
        public void ExportPrnAndSet_ThenImportSet()
        {
            AddLogos(new Size(16, 1), new Size(8, 1));
            view.ExportFile = Path.Combine(dir, "logos.prn");
            // Filter index 2 writes the .prn form, the store commands as the printer receives
            // them. The Binary format writes the .set file that Import reads back.
            view.ExportIndex = 2;
            Click("button_Export");
            view.ExportFile = Path.Combine(dir, "logos.set");
            view.ExportIndex = (int)Logo.ImageDataFormat.Binary;
            Click("button_Export");
            // Both logos are deleted so that the import alone refills the list.
            Select("listViewLogoList", "01", "02");
            Click("button_DeleteLogo");
            view.ImportFile = view.ExportFile;
            Click("button_Import");

            // First logo, 16 x 1: p1..p4 = 13 counts 11 bytes plus 2 raster bytes (FF 00). 0x30
            // 0x31 is key 01, followed by width 16, 0 and height 1, 0.
            Assert.Equal(new byte[] { 0x1D, 0x38, 0x4C, 13, 0, 0, 0, 0x30, 0x43, 0x30, 0x30, 0x31, 1, 16, 0, 1, 0, 0x31, 0xFF, 0x00 },
                File.ReadAllBytes(Path.Combine(dir, "logos.prn")).Take(20));
            Assert.Equal(new[] { "01", "02" }, Keys("listViewLogoList"));
        }

        [Theory]
        [InlineData(393216, true)]
        [InlineData(200, false)]
        public void StoreLogos_ChecksTheCrc_OrRefusesWhenTheyDoNotFit(int capacity, bool fits)
        {
            // 393216 bytes is 384 KB. 200 is less than the 256 raster bytes the 64 x 32 logo needs
            // on its own (8 bytes x 32 rows), so nothing is stored and a warning is shown. Reload
            // picks up the capacity before the logos are added.
            printer.LogoCapacity = capacity;
            Click("button_ReloadPrinterInfo");
            AddLogos(new Size(64, 32), new Size(8, 2));
            Click("button_StoreLogos");

            Assert.Equal(fits ? new[] { "01", "02" } : new string[0], printer.Logos.Keys);
            Assert.Equal(fits ? new[] { "01", "02" } : new string[0], Keys("listView_StoredKeyCode"));
            Assert.Equal(new[] { fits ? Res.String_LogoStoreSuccess : Res.String_LogoMemoryOverflow_Warning }, view.Messages);
            // 384 KB less the two stored logos shows as 383; the 200-byte capacity already shows
            // as 0.
            Assert.Equal(fits ? "383 [KB]" : "0 [KB]", Find<Label>("label_FreeArea").Text);
        }

        [Fact]
        public void StoredLogos_TestPrintDeletePrintAllClearAll()
        {
            // Logos are seeded straight into the StandIn. One byte each is enough here, since only
            // their key codes are listed.
            printer.Logos["01"] = new byte[1];
            printer.Logos["02"] = new byte[1];
            Click("button_ReloadPrinterInfo");
            Select("listView_StoredKeyCode", "01");
            Click("button_TestPrintStoredLogo");
            Click("button_DeleteStoredLogo");
            Assert.Equal(new[] { "02" }, Keys("listView_StoredKeyCode"));
            Click("button_TestPrintAllStoredLogo");
            Click("button_ClearAllLogos");

            // 0x30 0x31 is key 01 in ASCII: the test print of the first stored logo.
            Assert.True(Sent(0x1D, 0x38, 0x4C, 0x06, 0, 0, 0, 0x30, 0x45, 0x30, 0x31, 0x01, 0x01));
            Assert.True(Sent(0x1B, 0x1E, 0x4C, 0x00));
            Assert.Empty(printer.Logos);
            Assert.Empty(Keys("listView_StoredKeyCode"));
            Assert.Contains(Res.String_LogosCleared, view.Messages);
        }

        [Fact]
        public void OverFortyStored_TestPrintAndDeleteByTypedKeyCode()
        {
            // Key codes 01 to 41 as two-digit strings. 41 is more than the 40 the stored list
            // shows, which brings up the group for typing a key code.
            for (int i = 1; i <= 41; i++)
            {
                printer.Logos[i.ToString("00")] = new byte[1];
            }
            Click("button_ReloadPrinterInfo");
            Assert.True(Find<GroupBox>("groupBox_InputKeyCode").Visible);
            Assert.Equal(40, Keys("listView_StoredKeyCode").Length);

            Find<TextBox>("textBox_SpecifyKeycode").Text = "41";
            Click("button_TestPrintStoredLogoByKeycode");
            Click("button_DeleteStoredLogoByKeycode");

            // 0x34 0x31 is the typed code 41 in ASCII.
            Assert.True(Sent(0x1D, 0x38, 0x4C, 0x06, 0, 0, 0, 0x30, 0x45, 0x34, 0x31, 0x01, 0x01));
            Assert.Equal(40, printer.Logos.Count);
            Assert.DoesNotContain("41", printer.Logos.Keys);
            Assert.False(Find<GroupBox>("groupBox_InputKeyCode").Visible);
        }

        [Fact]
        public void Import_RefusesAFileNamingOtherTypes_AndKeepsTheList()
        {
            AddLogos(new Size(8, 1));
            // A BinaryFormatter file holding a dictionary with one logo keyed 09. Import must
            // refuse it with one error and leave the local list as it was.
            var other = new Dictionary<string, ILogo>(StringComparer.Ordinal) { { "09", new Logo(Path.Combine(dir, "0.png")) } };
            view.ImportFile = Path.Combine(dir, "other.set");
            using (FileStream file = File.Create(view.ImportFile))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(file, other);
            }
            Click("button_Import");

            Assert.Equal(new[] { Res.String_ImportError }, view.Messages);
            Assert.Equal(new[] { "01" }, Keys("listViewLogoList"));
        }

        [Fact]
        public void LocalList_IsKeptFromOneStartToTheNext_WithARestoredSize()
        {
            AddLogos(new Size(96, 48));
            Select("listViewLogoList", "01");
            WhenShown<LogoEditorView>(editor =>
            {
                Find<HScrollBar>(editor, "hScrollBar_Size").Value = 48;
                // Restore brings the logo back to 96 x 48 before Close keeps it.
                Find<Button>(editor, "button_RestoreOriginal").PerformClick();
                Find<Button>(editor, "button_Close").PerformClick();
            });
            Click("button_EditLogo");
            // A new view and presenter must rebuild the list from the session file.
            view.Dispose();
            Open();
            Assert.Equal(new[] { "01" }, Keys("listViewLogoList"));
            Select("listViewLogoList", "01");
            Assert.StartsWith("96 x 48 ", Find<Label>("label_PreviewSize").Text);
        }

        private void Open()
        {
            view = new AnsweringView();
            // The presenter attaches itself to the view; the object the factory returns is not
            // kept.
            RaldaNia.PrinterUtility.LogoStoreFn2.Factory.I.New_LogoStorePresenter(view, new StandInConnection());
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
        }

        /// <summary>Adds an image file of each size through the Add button, accepting each suggested key code.</summary>
        private void AddLogos(params Size[] sizes)
        {
            // Each size becomes i.png in the temporary directory, left half black and right half
            // white, so every raster row starts with set bits.
            view.AddFiles = sizes.Select((size, i) =>
            {
                string path = Path.Combine(dir, i + ".png");
                using (Bitmap image = new Bitmap(size.Width, size.Height))
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.White);
                        g.FillRectangle(Brushes.Black, 0, 0, size.Width / 2, size.Height);
                    }
                    image.Save(path, ImageFormat.Png);
                }
                return path;
            }).ToArray();
            // The dialog opened by Add is modal, so the key-code window can only be answered from
            // a timer that ticks inside its loop. AcceptButton takes the suggested code.
            Timer timer = WhenShown<InputKeyCodeWindow>(window => { keyCodesAsked++; window.AcceptButton.PerformClick(); });
            Click("button_AddLogo");
            timer.Stop();
        }

        private Timer WhenShown<T>(Action<T> act) where T : Form
        {
            // A WinForms Timer ticks on the UI thread, even inside modal loops, so act can work on
            // the shown form's controls.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (shown == null) return;
                // Stopped while act runs, because act may open modal forms whose loops would tick
                // this timer again. Restarted afterwards to handle the next form of that type.
                timer.Stop();
                act(shown);
                timer.Start();
            };
            timer.Start();
            // Kept so that Dispose disposes every timer made here.
            timers.Add(timer);
            return timer;
        }

        private T Find<T>(string name) where T : Control => Find<T>(view, name);

        /// <summary>
        /// Searches all nested controls and takes the first match; a name that is not found throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        private void Click(string button) => Find<Button>(button).PerformClick();

        private string[] Keys(string list) => Find<ListView>(list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        private void Select(string list, params string[] keys)
        {
            foreach (ListViewItem item in Find<ListView>(list).Items)
            {
                // Every item is set, so any item not named is deselected.
                item.Selected = keys.Contains(item.Text);
            }
        }

        /// <summary>Whether the stand-in has received these bytes (waiting up to 5 s for them to arrive).</summary>
        private bool Sent(params byte[] bytes)
        {
            string file = Path.Combine(dir, "printer.bin");
            // The StandIn receives and appends on its own threads, so the file is polled instead
            // of read once.
            for (int tries = 0; tries < 50; tries++, System.Threading.Thread.Sleep(100))
            {
                // The stand-in makes the file on its first append, and appends while it is read here.
                byte[] sent = new byte[0];
                if (File.Exists(file))
                {
                    using (FileStream input = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (MemoryStream copy = new MemoryStream())
                    {
                        input.CopyTo(copy);
                        sent = copy.ToArray();
                    }
                }
                // Tries every start position for the whole sequence, so the bytes may sit anywhere
                // among everything sent during the test.
                if (Enumerable.Range(0, sent.Length - bytes.Length + 1).Any(i => sent.Skip(i).Take(bytes.Length).SequenceEqual(bytes)))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>The real view with its message and file dialogs answered: Yes / OK, and the files set here.</summary>
    internal class AnsweringView : LogoStoreView, ILogoStoreView
    {
        /// <summary>
        /// The text of every message box, in the order shown; tests compare it with resource
        /// strings.
        /// </summary>
        internal readonly List<string> Messages = new List<string>();
        internal string[] AddFiles;
        internal string ExportFile;
        internal int ExportIndex;
        internal string ImportFile;

        /// <summary>
        /// The class lists ILogoStoreView again, so these explicit members replace LogoStoreView's
        /// dialogs for calls made through the interface.
        /// </summary>
        DialogResult ILogoStoreView.ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Messages.Add(text);
            // Yes for a question and OK otherwise, so every question, such as whether to shrink a
            // wide logo, is accepted.
            return buttons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
        }

        string[] ILogoStoreView.ShowAddLogoFileDialog() => AddFiles;

        bool ILogoStoreView.ShowExportFileDialog(out string filename, out int filterIndex)
        {
            filename = ExportFile;
            filterIndex = ExportIndex;
            return true;
        }

        string ILogoStoreView.ShowImportFileDialog() => ImportFile;
    }

    /// <summary>The host's printer connection in its plainest form: FT90Series, ESC/POS, Ethernet to the stand-in.</summary>
    internal class StandInConnection : IPrinterConnection
    {
        /// <summary>
        /// Only the selected model, emulation, interface and port are set; the Supported lists stay
        /// null.
        /// </summary>
        public PrinterModel[] SupportedPrinterModels { get; set; }
        public PrinterModel PrinterModel { get; set; } = PrinterModel.FT90Series;
        public PrinterEmulation[] SupportedPrinterEmulations { get; set; }
        public PrinterEmulation PrinterEmulation { get; set; } = PrinterEmulation.ESCPOS;
        public InterfaceType[] SupportedInterfaceTypes { get; set; }
        public InterfaceType InterfaceType { get; set; } = InterfaceType.Ethernet;
        public string PortName { get; set; } = "TCP:127.0.0.1";
        public string PortSettings { get; set; } = "";

        public void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler) { }

        public bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus)
        {
            // Each call opens its own port and hands it back in finally, whatever the writes did.
            RaldaNia.IOConnection.IPort port = RaldaNia.IOConnection.Factory.I.GetPort(PortName, PortSettings, openPortTimeout);
            try
            {
                // All stops at the first data set that is written short and returns false.
                // pausesAfterData, the progress bar and checkOnlineStatus are not used.
                return port != null && setsOfData.All(data => port.WritePort(data, 0, (uint)data.Length) == data.Length);
            }
            finally
            {
                RaldaNia.IOConnection.Factory.I.ReleasePort(port);
            }
        }

        /// <summary>
        /// One data set, 5000 ms to open and to write, no pauses.
        /// </summary>
        public void SendDataToPrinter(byte[] data, bool checkOnlineStatus) => SendDataToPrinter(null, new[] { data }, new int[1], 5000, 5000, ProgressBarStyle.Continuous, "", checkOnlineStatus);
    }
}
