using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    /// <summary>
    /// Dialog with the paper sizes of one printer, in millimetres: a size edited in the list is
    /// saved, a new one is added from the fields below it, the selected one can be deleted.
    /// </summary>
    internal partial class PaperSizeView : Form, IPaperSizesView
    {
        public event SavePaperSizeEventHandler savePaperSizeEvent;
        public event AddPaperSizeEventHandler addPaperSizeEvent;
        public event DeletePaperSizeEventHandler deletePaperSizeEvent;
        public event paperSizeChangedEventHandler paperSizeChangedEvent;
        private object valueBeforeEdit;

        public PaperSizeView()
        {
            InitializeComponent();
        }

        bool IPaperSizesView.AddPaperSizeEnabled
        {
            set { button_Add.Enabled = value; }
        }

        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(this, text, caption, buttons, icon);
        }

        void IPaperSizesView.AddForm(string name, float height, float width)
        {
            dataGridView_PaperSizes.Rows.Add(name, width.ToString(), height.ToString());
        }

        void IPaperSizesView.ClearAddPaperSizes()
        {
            textBox_Name.Text = textBox_Width.Text = textBox_Height.Text = "";
        }

        void IPaperSizesView.Clear()
        {
            dataGridView_PaperSizes.Rows.Clear();
        }

        /// <summary>
        /// A size that is no number is sent as 0, which the presenter refuses.
        /// </summary>
        private static float Parse(object text)
        {
            float value;
            return float.TryParse(Convert.ToString(text), out value) ? value : 0;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (paperSizeChangedEvent != null)
                paperSizeChangedEvent(textBox_Name.Text, textBox_Width.Text, textBox_Height.Text);
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            addPaperSizeEvent(textBox_Name.Text, Parse(textBox_Height.Text), Parse(textBox_Width.Text));
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (dataGridView_PaperSizes.SelectedRows.Count > 0)
                deletePaperSizeEvent(dataGridView_PaperSizes.SelectedRows[0].Cells[NameColumn.Index].Value.ToString());
        }

        private void dataGridView_PaperSizes_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            valueBeforeEdit = dataGridView_PaperSizes.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        /// <summary>
        /// An edited size is saved; one that is no size above 0 is refused and set back.
        /// </summary>
        private void dataGridView_PaperSizes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dataGridView_PaperSizes.Rows[e.RowIndex];
            float width = Parse(row.Cells[WidthColumn.Index].Value), height = Parse(row.Cells[HeightColumn.Index].Value);
            if (width <= 0 || height <= 0)
            {
                row.Cells[e.ColumnIndex].Value = valueBeforeEdit;
                ShowMessageBox(Resources1.NOT_VALID_PAPER_SIZE, Resources1.ERROR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            savePaperSizeEvent(row.Cells[NameColumn.Index].Value.ToString(), height, width);
        }
    }
}
