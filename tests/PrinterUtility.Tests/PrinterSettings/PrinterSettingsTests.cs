/*
 * Tests the printer settings plug-in's real WinForms page against a StandIn printer on a loopback
 * TCP port, checking what the page reads from the printer's memory switches, what it lists, and
 * what it writes back. Each test seeds switches on the StandIn, then calls Open to build a
 * PrinterSettingsFn for an RP80 in the chosen emulation, dock its Display in the form and pump
 * messages once. Assertions then read the page through Shown, which maps each visible setting
 * row's title to its value combo box. Controls are reached by name, so renaming a control on the
 * page breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrinterStandIn;
using RaldaNia.PrinterUtility.PrinterSettingsFn;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using Xunit;
using Res = RaldaNia.PrinterUtility.PrinterSettingsFn.Properties.Resources;

namespace PrinterUtility.Tests.PrinterSettings
{
    /// <summary>
    /// The printer settings page (the plug-in's FunctionPresenter with the real views) against the
    /// printer stand-in. ESC/POS switch 2g+1 holds bits 0-7 of group g, 2g+2 bits 8-15.
    /// </summary>
    [Collection("WinForms")]
    public class PrinterSettingsTests : IDisposable
    {
        /// <summary>
        /// Temporary file handed to the StandIn's constructor; Dispose deletes it after the StandIn
        /// has stopped.
        /// </summary>
        private readonly string file = Path.GetTempFileName();
        private readonly StandIn printer;
        private readonly Form form = new Form();

        public PrinterSettingsTests()
        {
            // xUnit builds a new instance for each test, so every test gets its own StandIn, file
            // and form.
            printer = new StandIn(file);
            // The port returned by Start(0) goes into RALDANIA_PRINTER_TCP_PORT because
            // Connection's PortName carries no port. The variable is process-wide, which is why
            // the class sits in the WinForms collection whose tests do not run in parallel.
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", printer.Start(0).ToString());
        }

        public void Dispose()
        {
            // The page is torn down before the StandIn stops.
            form.Dispose();
            printer.Stop();
            // Cleared so that a later test in the process does not inherit this run's port.
            Environment.SetEnvironmentVariable("RALDANIA_PRINTER_TCP_PORT", null);
            File.Delete(file);
        }

        [Fact]
        public void ShowingThePage_ReadsAndListsTheSettings()
        {
            // Switch index 5 is 2*2+1, bits 0-7 of group 2. 0x83 puts 3 in the density bits and
            // also sets bit 7, which the tests below expect to survive writes.
            printer.MemorySwitches[5] = 0x83;   // group 2: print density 3

            Open(PrinterEmulation.ESCPOS);

            // 25 matches the ESC/POS-over-Ethernet count in SettingRulesTests, so every listed
            // setting is visible here.
            Assert.Equal(25, Shown().Count);
            Assert.Equal("3", Shown()[Res.Setting2_Print_Density_Title].Text);
        }

        [Fact]
        public void AChangedSetting_IsSent_OtherBitsStay()
        {
            printer.MemorySwitches[5] = 0x83;
            Open(PrinterEmulation.ESCPOS);

            // Index 6 is expected to become value 6: 0x83 turns into 0x86, changing only density's
            // bits and keeping bit 7.
            Shown()[Res.Setting2_Print_Density_Title].SelectedIndex = 6;
            Click(form, "buttonSend");

            Assert.Equal(0x86, printer.MemorySwitches[5]);
            Assert.Equal(Res.String_SettingsSent, Find<Label>(form, "labelStatus").Text);
        }

        [Fact]
        public void TheSetDefaultsWizard_ClearsEveryListedSetting()
        {
            printer.MemorySwitches[5] = 0x83;
            // Switch 6 holds bits 8-15 of group 2, so bit 12 is 0x10 (bit 4 of that byte).
            printer.MemorySwitches[6] = 0x10;   // group 2 bit 12: upside-down
            Open(PrinterEmulation.ESCPOS);

            // The timer ticks on the UI thread while the wizard's message loop runs, and presses
            // buttonNext on each tick where the wizard is open. Per the inline note below, the
            // first press sets the defaults and the second finishes.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Null before the wizard appears and after it closes, so those ticks do nothing.
                Form wizard = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Name == "SetDefaultsWizardView");
                if (wizard != null)
                {
                    Click(wizard, "buttonNext");   // next: sets the defaults; then finish
                }
            };
            timer.Start();
            Click(form, "buttonSetDefaults");
            // Reached only after the click's handling returns, so the wizard has closed by the
            // time ticks stop.
            timer.Dispose();

            // Bit 7 is not part of any listed setting, so it remains: 0x83 becomes 0x80, and 0x10
            // becomes 0x00.
            Assert.Equal(0x80, printer.MemorySwitches[5]);
            Assert.Equal(0x00, printer.MemorySwitches[6]);
            Assert.Equal("0", Shown()[Res.Setting2_Print_Density_Title].Text);
            Assert.Equal(Res.String_DefaultsSet, Find<Label>(form, "labelStatus").Text);
        }

        [Fact]
        public void ReadInAStarMode_SaysTheValuesAreThoseLastSent()
        {
            // With the StandIn stopped nothing can be read, so the page can only report the values
            // it last sent.
            printer.Stop();
            Open(PrinterEmulation.StarLineMode);

            Assert.Equal(Res.String_SettingsLastSent, Find<Label>(form, "labelStatus").Text);
        }

        [Fact]
        public void SettingsTheirTraitsHideForTheRegion_AreNotShown()
        {
            // Here the StandIn runs, so the page reads real zero switches, and region-dependent
            // traits hide the Kanji settings.
            Open(PrinterEmulation.StarLineMode);   // all switches 0: Sbcs

            Assert.Contains(Res.Setting1_International_Chr_Title, Shown().Keys);
            Assert.DoesNotContain(Res.Setting0_SJIS_Kanji_Title, Shown().Keys);
            Assert.DoesNotContain(Res.Setting3_Kanji_Character_Size_Title, Shown().Keys);
        }

        private void Open(PrinterEmulation emulation)
        {
            // A fresh plug-in each time. Calling Open twice in one test would add a second display
            // to the form.
            IPrinterUtilityFn fn = new PrinterSettingsFn();
            fn.Initialize(new Connection { PrinterModel = PrinterModel.RP80, PrinterEmulation = emulation });
            fn.Display.Dock = DockStyle.Fill;
            form.Controls.Add(fn.Display);
            form.Show();
            // One DoEvents pass lets messages queued by Show and Initialize run before the test
            // asserts.
            Application.DoEvents();
        }

        /// <summary>Shown settings: title -> its value box.</summary>
        private Dictionary<string, ComboBox> Shown()
        {
            // Rebuilt on every call, so it reflects current values. Hidden rows are dropped, each
            // row must have children named labelTitle and comboBoxValue, and ToDictionary throws
            // if two visible titles are equal.
            return Find<FlowLayoutPanel>(form, "flowLayoutPanelSettings").Controls.Cast<Control>().Where(c => c.Visible)
                .ToDictionary(c => c.Controls["labelTitle"].Text, c => (ComboBox)c.Controls["comboBoxValue"]);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Click(Control parent, string name)
        {
            // PerformClick raises Click synchronously and nothing is pumped afterwards, so any
            // later work the click queues is not awaited.
            Find<Button>(parent, name).PerformClick();
        }
    }

    /// <summary>The host's connection in its plainest form: Ethernet to the stand-in.</summary>
    internal class Connection : IPrinterConnection
    {
        /// <summary>
        /// Left null: nothing on the pages under test needs the supported lists.
        /// </summary>
        public PrinterModel[] SupportedPrinterModels { get; set; }
        public PrinterModel PrinterModel { get; set; }
        public PrinterEmulation[] SupportedPrinterEmulations { get; set; }
        public PrinterEmulation PrinterEmulation { get; set; }
        public InterfaceType[] SupportedInterfaceTypes { get; set; }
        /// <summary>
        /// Ethernet by default; SettingRulesTests switches to Parallel to get the extra setting
        /// each emulation lists for it.
        /// </summary>
        public InterfaceType InterfaceType { get; set; } = InterfaceType.Ethernet;
        public string PortName { get; set; } = "TCP:127.0.0.1";
        public string PortSettings { get; set; } = "";
        /// <summary>
        /// The handler is dropped, so connection-change events never reach the plug-in.
        /// </summary>
        public void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler) { }
        /// <summary>
        /// Both send overloads throw NotSupportedException.
        /// </summary>
        public bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus) { throw new NotSupportedException(); }
        public void SendDataToPrinter(byte[] data, bool checkOnlineStatus) { throw new NotSupportedException(); }
    }
}
