using System;
using System.Windows.Forms;
using System.Text;
using System.Globalization;
using RaldaNia.Helpers;
using RaldaNia.PrinterUtility.TextSearchFn.CommandClass;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
namespace RaldaNia.PrinterUtility.TextSearchFn { 
	/// <summary>
    /// Defines the <see cref="Language" />
    /// Class Model the language.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Defines the id
        /// </summary>
        public int id = CultureInfo.CurrentUICulture.KeyboardLayoutId;//default System OS Language

        /// <summary>
        /// Defines the model
        /// </summary>
        public PrinterModel model = PrinterModel.GM;

        /// <summary>
        /// Initializes a new instance of the <see cref="Language"/> class.
        /// </summary>
        public Language()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Language"/> class.
        /// </summary>
        /// <param name="keyboardLayoutId">Model keyboardLayoutId</param>
        public Language(int keyboardLayoutId)
        {
            // The id is compared against the fixed LCID values below (0x411, 0x412, 0x404, 0x804),
            // so a layout id whose high word is non-zero matches none of them and falls back to
            // the default code page.
            this.id = keyboardLayoutId;
        }

        /// <summary>
        /// Sets the supported printer model
        /// </summary>
        public PrinterModel SupportModel
        {
            set { model = value; }
        }

        /// <summary>
        /// Gets a value indicating whether is dBCS
        /// </summary>
        public bool isDBCS()
        {
            // These four ids are the only double-byte languages; any other id is treated as
            // single-byte text.
            if (id == 0x411 || id == 0x412 || id == 0x404 || id == 0x804) return true;
            return false;
        }

        /// <summary>
        /// Gets a value indicating whether is japanese
        /// </summary>
        public bool isJapanese()
        {
            if (id != 0x411) return false;
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether is korea
        /// </summary>
        public bool isKorea()
        {
            if (id != 0x412) return false;
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether is simplified chinese
        /// </summary>
        public bool isSimplifiedChinese()
        {
            if (id != 0x804) return false;
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether is traditional chinese
        /// </summary>
        public bool isTraditionalChinese()
        {
            if (id != 0x404) return false;
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether is search available
        /// </summary>
        public bool canSearch()
        {
            // GM and SK1 models allow search for every language; other models turn it off only for
            // Traditional Chinese and Korean.
            if (model == PrinterModel.GM || model == PrinterModel.SK1 ) return true;
            switch (id)
            {
                case 0x404://Traditional Chinese
                case 0x412://Korean
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Gets the Lcid2CodePage
        /// </summary>
        public int Lcid2CodePage(int id)
        {
            // GM and SK1 get code pages for all four double-byte languages, with 54936 for
            // Simplified Chinese; other models map Korean and Traditional Chinese to 1252 and use
            // 936 for Simplified Chinese.
            if (model == PrinterModel.GM || model == PrinterModel.SK1)
            {
                switch (id)
                {
                    case 0x411://Japanese
                        return 932;
                    case 0x412://Korean
                        return 949;
                    case 0x404://Traditional Chinese
                        return 950;
                    case 0x804://Simplified Chinese
                        return 54936;
                    default:
                        return 1252;
                }
            }
            else
            {
                switch (id)
                {
                    case 0x411://Japanese
                        return 932;
                    case 0x804://Simplified Chinese
                        return 936;
                    default:
                        return 1252;
                }
            }
         }

        /// <summary>
        /// The GetBytes
        /// </summary>
        /// <param name="info">The info<see cref="string"/></param>
        /// <returns>The <see cref="byte[]"/></returns>
        public byte[] GetBytes(string info)
        {

            // The encoding is looked up again on every call, so a change to model or id takes
            // effect on the next conversion without rebuilding anything.
            return Encoding.GetEncoding(Lcid2CodePage(id)).GetBytes(info);

        }

        /// <summary>
        /// Calculate Byte length in CodePage
        /// </summary>
        /// <param name="info">The info<see cref="string"/></param>
        /// <returns>The <see cref="int"/></returns>
        public int GetByteCount(string info)
        {
            // Counts bytes with the same code page as GetBytes, so the count matches the length
            // GetBytes returns for the same string and settings.
            return Encoding.GetEncoding(Lcid2CodePage(id)).GetByteCount(info);
        }



    }
    /// <summary>
    /// Defines the <see cref="DataGridViewEx" />
    /// </summary>
    class DataGridViewEx : DataGridView
    {
        /// <summary>
        /// The ProcessDialogKey
        /// </summary>
        /// <param name="keyData">The keyData<see cref="Keys"/></param>
        /// <returns>The <see cref="bool"/></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter moves to the next cell as Tab does, and does not commit and move down.
            if ((keyData & Keys.KeyCode) == Keys.Return)
            {
                return ProcessTabKey(keyData);

            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// The ProcessDataGridViewKey
        /// </summary>
        /// <param name="e">The e<see cref="KeyEventArgs"/></param>
        /// <returns>The <see cref="bool"/></returns>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                return ProcessTabKey(e.KeyCode);
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Column 1 holds the parameter, so Delete clears that cell's value and leaves the
                // row in place.
                if (CurrentCellAddress.X == 1)
                {
                    CurrentCell.Value = "";
                }
                else
                {
                    DataGridViewSelectedRowCollection rows = SelectedRows;
                    // The uncommitted new row alone is not a deletion, so no prompt is shown for
                    // it.
                    if (rows.Count > 1 || (rows.Count == 1 && rows[0].IsNewRow != true))
                    {
                        DialogResult result = RaldaNia.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(TextSearchFn.Properties.Resources.Msg_DeleteLineConfirmation_Message, TextSearchFn.Properties.Resources.Msg_DeleteLineConfirmation_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.OK)
                        {
                            // Only when the user confirms is the key passed to the grid, which
                            // deletes the selected rows.
                            return base.ProcessDataGridViewKey(e);
                        }
                    }
                }


                // Delete is always consumed here, so Cancel or an empty selection leaves the rows
                // untouched.
                return true;
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                if (CurrentCell.IsInEditMode == true)
                {
                    int x = CurrentCellAddress.X;
                    // While columns 1 or 3 are being edited, the arrow keys are swallowed so the
                    // grid does not leave the cell.
                    if ( x == 1 || x == 3) return true;
                }
                else
                {
                    return base.ProcessDataGridViewKey(e);
                }


            }
            return base.ProcessDataGridViewKey(e);
        }
    }
}
