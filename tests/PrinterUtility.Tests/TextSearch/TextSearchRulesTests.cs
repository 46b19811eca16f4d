/*
 * Checks the text search rules without a printer. ActionFactory makes an action from a display
 * name, an emulation and a Language. The action then turns its SelectedItem into MacroCommand and
 * MacroDescriptionCommand bytes, which the tests compare as spaced hex text. Further tests tie a
 * model and locale id to a code page and to whether search is offered. The last test drives
 * DataGridViewEx keys while a recording factory answers message boxes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RaldaNia.Helpers.MsgBox;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.TextSearchFn;
using RaldaNia.PrinterUtility.TextSearchFn.ActionClass;
using Xunit;

namespace PrinterUtility.Tests.TextSearch
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time. That matters here because these tests open
    /// forms and swap the static message box factory.
    /// </summary>
    [Collection("WinForms")]
    public class TextSearchRulesTests
    {
        [Theory]
        [InlineData(PrinterEmulation.StarLineMode, "Text + LF", "AB", "41 42 0A")]
        [InlineData(PrinterEmulation.StarLineMode, "Logo", "Logo 3", "1B 1C 70 03 30")]
        [InlineData(PrinterEmulation.StarPageMode, "Logo", "Logo 255", "1B 1C 70 FF 30")]
        [InlineData(PrinterEmulation.ESCPOS, "Logo", "A1", "1D 38 4C 06 00 00 00 30 45 41 31 01 01 0A")]
        [InlineData(PrinterEmulation.StarLineMode, "Sound", "Sound 255", "1B 1D 73 4F 00 01 FF 01 00 00 00 00 00")]
        [InlineData(PrinterEmulation.StarLineMode, "Cash drawer 1", "1200msec", "1B 07 78 78 07")]
        [InlineData(PrinterEmulation.StarPageMode, "Cash drawer 2", "200msec", "1A")]
        [InlineData(PrinterEmulation.ESCPOS, "Cash drawer 2", "250msec", "1B 70 01 FA FA")]
        public void EachActionBuildsItsBytesForTheEmulation(PrinterEmulation emulation, string name, string parameter, string bytes)
        {
            // The action is picked by its display name, so the names in the data rows must match
            // the factory's names exactly.
            IAction action = ActionFactory.I.New_Action(name, emulation, new Language(0x409));
            action.SelectedItem = parameter;
            // Hex gives the bytes as "41 42 0A" style text, so a mismatch shows which byte
            // differs.
            Assert.Equal(bytes, TextSearchTests.Hex(action.GetCommandInterface().MacroCommand));
            // Length must agree with the byte array it describes. Code that reserves room by
            // Length would otherwise cut or pad the macro.
            Assert.Equal(action.GetCommandInterface().MacroCommand.Length, action.GetCommandInterface().Length);
        }

        /// <summary>
        /// The Logo and Sound rows expect no description bytes at all when nothing is chosen, but
        /// the cash drawer still describes the default time it sends.
        /// </summary>
        [Theory]
        [InlineData("Logo", "")]
        [InlineData("Sound", "")]
        [InlineData("Cash drawer 1", "31 30 6D 73 65 63")] // "10msec", the time sent with no selection
        public void DescriptionWithNoParameterChosen(string name, string description)
        {
            // No SelectedItem is set, so each action reports what it holds by default.
            IAction action = ActionFactory.I.New_Action(name, PrinterEmulation.StarLineMode, new Language(0x409));
            Assert.Equal(description, TextSearchTests.Hex(action.GetCommandInterface().MacroDescriptionCommand));
        }

        [Fact]
        public void CashDrawerTime_PastTheEndOfTheNewEmulationsList_IsCleared()
        {
            // The selected time is valid for star line mode.
            IAction action = ActionFactory.I.New_Action("Cash drawer 1", PrinterEmulation.StarLineMode, new Language(0x409));
            action.SelectedItem = "1200msec";
            // Setting Emulation after a selection re-checks that selection against the new
            // emulation's list of times. The chosen time lies past the end of that list, so the
            // selection is cleared.
            action.GetCommandInterface().Emulation = PrinterEmulation.ESCPOS;

            Assert.Equal("", action.SelectedItem);
            // Both the command and its description are rebuilt for the new emulation and the
            // default time, not kept from the old selection.
            Assert.Equal("1B 70 00 32 32", TextSearchTests.Hex(action.GetCommandInterface().MacroCommand));
            Assert.Equal("35 30 6D 73 65 63", TextSearchTests.Hex(action.GetCommandInterface().MacroDescriptionCommand));
        }

        /// <summary>
        /// Each row gives the model, locale id, expected code page and whether search is allowed.
        /// The TSP800 rows show that one model refuses one locale while accepting others.
        /// </summary>
        [Theory]
        [InlineData(PrinterModel.GM, 0x411, 932, true)]
        [InlineData(PrinterModel.SK1, 0x412, 949, true)]
        [InlineData(PrinterModel.GM, 0x404, 950, true)]
        [InlineData(PrinterModel.SK1, 0x804, 54936, true)]
        [InlineData(PrinterModel.TSP800, 0x412, 1252, false)]
        [InlineData(PrinterModel.TSP800, 0x804, 936, true)]
        [InlineData(PrinterModel.TSP800, 0x409, 1252, true)]
        public void LanguagePicksTheCodePageAndSearch(PrinterModel model, int lcid, int codePage, bool canSearch)
        {
            // SupportModel is set before the checks because canSearch depends on the model as well
            // as the locale.
            var language = new Language(lcid) { SupportModel = model };
            Assert.Equal(codePage, language.Lcid2CodePage(lcid));
            Assert.Equal(canSearch, language.canSearch());
            // GetBytes must encode with the same code page that Lcid2CodePage reports. Comparing
            // against Encoding.GetEncoding for that page checks this.
            Assert.Equal(Encoding.GetEncoding(codePage).GetBytes("A"), language.GetBytes("A"));
        }

        [Fact]
        public void JapaneseTextIsShiftJisInsideKanjiMode()
        {
            IAction action = ActionFactory.I.New_Action("Text + LF", PrinterEmulation.StarLineMode, new Language(0x411));
            action.SelectedItem = "日本";
            // The four text bytes sit between two three-byte sequences that differ only in their
            // last byte, and the line ends with 0A as in the plain text row.
            Assert.Equal("1B 24 01 93 FA 96 7B 1B 24 00 0A", TextSearchTests.Hex(action.GetCommandInterface().MacroCommand));
        }

        /// <summary>
        /// The answer given to the delete question decides how many data rows remain: OK removes
        /// the row, Cancel keeps both.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.OK, 1)]
        [InlineData(DialogResult.Cancel, 2)]
        public void GridKeys_EnterMovesOn_DeleteClearsParameterOrAsksBeforeDeletingRows(DialogResult answer, int rowsLeft)
        {
            // The static factory is saved so the finally block can put it back even if an
            // assertion fails.
            IFactory msgBoxes = Factory.I;
            var asker = new Asker { Answer = answer };
            Factory.I = asker;
            try
            {
                using (var form = new Form())
                {
                    // Full row selection lets a Delete act on a whole row when the current cell is
                    // in the first column.
                    var grid = new GridProbe { Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
                    for (int i = 0; i < 4; i++) grid.Columns.Add("c" + i, "c" + i);
                    form.Controls.Add(grid);
                    form.Show();
                    grid.Rows.Add("a", "b", "c", "d");
                    grid.Rows.Add("e", "f", "g", "h");

                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    // Enter returns true as handled and moves to the next column of the same row:
                    // the address is (column 1, row 0).
                    Assert.True(grid.Key(Keys.Enter));
                    Assert.Equal(new Point(1, 0), grid.CurrentCellAddress);
                    grid.BeginEdit(true);
                    // While a cell is being edited, Left is still reported as handled but does not
                    // leave the cell.
                    Assert.True(grid.Key(Keys.Left));
                    grid.EndEdit();
                    Assert.Equal(new Point(1, 0), grid.CurrentCellAddress);
                    // With the current cell in a parameter column, Delete empties that cell and
                    // asks nothing.
                    grid.Key(Keys.Delete);
                    Assert.Equal("", grid.Rows[0].Cells[1].Value);
                    Assert.Equal(0, asker.Asked);

                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    // With the current cell in the first column, Delete asks before removing the
                    // row.
                    grid.Key(Keys.Delete);
                    Assert.Equal(1, asker.Asked);
                    // Rows.Count includes the grid's empty new-row line, so one is taken off to
                    // count data rows.
                    Assert.Equal(rowsLeft, grid.Rows.Count - 1);
                }
            }
            finally
            {
                // Factory.I is static and shared by every test, so it must be restored.
                Factory.I = msgBoxes;
            }
        }

        private class GridProbe : DataGridViewEx
        {
            /// <summary>
            /// Exposes the protected key handler so a test can feed keys without sending window
            /// messages.
            /// </summary>
            public bool Key(Keys key) => ProcessDataGridViewKey(new KeyEventArgs(key));
        }

        /// <summary>
        /// Acts as both the factory and the provider it returns, so every message box shown through
        /// Factory.I lands in this one object.
        /// </summary>
        private class Asker : IFactory, IMsgBoxProvider
        {
            public DialogResult Answer;
            public int Asked;
            public IMsgBoxProvider New_MsgBoxProvider() => this;
            /// <summary>
            /// Each shown box is counted and answered with the preset Answer. The other two
            /// overloads forward here, so they count too.
            /// </summary>
            public DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { Asked++; return Answer; }
            public DialogResult Show(IWin32Window parentWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(text, caption, buttons, icon);
            public DialogResult Show(Point parentWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(text, caption, buttons, icon);
        }
    }
}
