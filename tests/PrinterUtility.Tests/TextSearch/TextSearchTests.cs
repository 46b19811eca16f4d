/*
 * Runs the text search plug-in end to end. The test fills its grid the way a user would, presses
 * Send, and reads back the bytes that reach the connection. RecordingConnection keeps each byte
 * array passed to the simple send overload, so the whole macro can be checked as one hex string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.TextSearchFn;
using Xunit;

namespace PrinterUtility.Tests.TextSearch
{
    [Collection("WinForms")]
    public class TextSearchTests
    {
        [Fact]
        public void RowsBuildTheMacro_SendSendsItThroughTheConnection()
        {
            var connection = new RecordingConnection { PrinterEmulation = PrinterEmulation.ESCPOS };
            IPrinterUtilityFn fn = new TextSearchUtilityFn();
            // Initialize must run before Display is used, since the display belongs to the
            // initialized plug-in.
            fn.Initialize(connection);
            using (var form = new Form())
            {
                form.Controls.Add(fn.Display);
                form.Show();
                var grid = (DataGridView)fn.Display.Controls.Find("gridActions", true)[0];
                // Column 0 takes the action name and column 1 its parameter. Each edit is
                // committed before the next one so the row reacts in order.
                Edit(grid, 0, 0, "Text + LF");
                Edit(grid, 0, 1, "AB");
                Edit(grid, 1, 0, "Sound");
                Edit(grid, 1, 1, "Sound 2");
                // Column 2 shows the byte count of the row's command: the Sound command with one
                // parameter byte is 13 bytes, as in the rules test.
                Assert.Equal(13, grid.Rows[1].Cells[2].Value);
                Assert.Equal(4, grid.Rows[1].Cells.Count);
                ((Button)fn.Display.Controls.Find("buttonSend", true)[0]).PerformClick();
            }
            // Single proves that Send makes exactly one call. The ESC/POS text bytes AB come
            // first, wrapped in extra bytes, followed by the Sound bytes with parameter byte 02.
            Assert.Equal("1C 26 41 42 1C 2E 0A 1B 1D 73 4F 00 01 02 01 00 00 00 00 00", Hex(connection.Sent.Single()));
        }

        private static void Edit(DataGridView grid, int row, int column, string value)
        {
            // The cell must be current before BeginEdit, because editing applies to the current
            // cell.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            // Typing into the editing control, rather than setting Value, goes through the same
            // commit path as a user edit.
            grid.EditingControl.Text = value;
            grid.EndEdit();
            // Lets any messages posted during the edit run before the next step reads the grid.
            Application.DoEvents();
        }

        /// <summary>
        /// BitConverter writes bytes as "41-42". The dashes become spaces to match the expected
        /// strings.
        /// </summary>
        internal static string Hex(byte[] bytes) => BitConverter.ToString(bytes).Replace('-', ' ');
    }

    internal class RecordingConnection : IPrinterConnection
    {
        public List<byte[]> Sent = new List<byte[]>();
        public PrinterModel[] SupportedPrinterModels { get; set; }
        public PrinterModel PrinterModel { get; set; }
        public PrinterEmulation[] SupportedPrinterEmulations { get; set; }
        public PrinterEmulation PrinterEmulation { get; set; }
        public InterfaceType[] SupportedInterfaceTypes { get; set; }
        public InterfaceType InterfaceType { get; set; }
        public string PortName { get; set; }
        public string PortSettings { get; set; }
        public void SubscribePrinterConnectionChangedEvent(PrinterConnectionChangedEventHandler handler) { }
        public bool SendDataToPrinter(IWin32Window parentWindow, byte[][] setsOfData, int[] pausesAfterData, int openPortTimeout, int dataWriteTimeout, ProgressBarStyle progressBarStyle, string progressBarTitle, bool checkOnlineStatus) => throw new NotSupportedException();
        /// <summary>
        /// Only this overload records. The batch overload throws, so a send through it would fail
        /// the test.
        /// </summary>
        public void SendDataToPrinter(byte[] data, bool checkOnlineStatus) => Sent.Add(data);
    }
}
