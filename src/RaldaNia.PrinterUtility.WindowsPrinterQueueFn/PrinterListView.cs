/*
 * Shows the printer queues in a grid with a name, a default icon and a shared icon per row, and
 * turns button clicks and grid edits into events that carry the selected printer's name. A
 * listener works only through IPrinterListView, because every member is implemented explicitly. It
 * fills the grid with ClearAllPrinters and AddPrinter and later adjusts rows with
 * SetDefaultPrinter, DeletePrinter and RenamePrinterAtIndex, all of which find rows by an exact,
 * case-sensitive match on the name cell. A rename is reported in two steps: the old name and row
 * index when editing begins, then the new name when it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;


namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    public partial class PrinterListView : UserControl, IPrinterListView
    {
        /// <summary>
        /// Backing delegates for the interface events. Each is raised directly by one of the grid
        /// or button handlers below, and subscribers reach them only through the explicit accessors
        /// that follow.
        /// </summary>
        private event SelectedPrinterEventHandler selectedPrinterEventHandler;
        private event BeforeEditInformationEventHandler beforeEditInformationEvent;
        private event RenamePrinterOnWindowsPrinterQueueEventHandler renamePrinterOnWindowsPrinterQueueEvent;
        private event AddPrinterToWindowsPrinterQueueEventHandler addPrinterToWindowsPrinterQueueEvent;
        private event DeletePrinterFromWindowsPrinterQueueEventHandler deletePrinterFromWindowsPrinterQueueEvent;
        private event TestPrintForPrinterEventHandler testPrintForPrinterEvent;
        private event OpenQueueForPrinterEventHandler openQueueForPrinterEvent;
        private event PropertiesForPrinterQueueEventHandler propertiesForPrinterQueueEvent;
        private event SetDefaultPrinterEventHandler setDefaultPrinterEvent;
        private event OpenPaperSizeEventHandler openPaperSizesEvent;
        private event UpdateWindowsPrinterQueueEventHandler updateWindowsPrinterQueueEvent;
        private event SharePrinterEventHandler sharePrinterEvent;

        /// <summary>
        /// Each accessor just forwards add and remove to its private delegate, so subscribing needs
        /// an IPrinterListView reference rather than the concrete control.
        /// </summary>
        event SelectedPrinterEventHandler IPrinterListView.selectedPrinterEvent
        {
            add { selectedPrinterEventHandler += value; }
            remove { selectedPrinterEventHandler -= value; }
        }
        event BeforeEditInformationEventHandler IPrinterListView.beforeEditInformationEvent
        {
            add { beforeEditInformationEvent += value; }
            remove { beforeEditInformationEvent -= value; }
        }
        event RenamePrinterOnWindowsPrinterQueueEventHandler IPrinterListView.renamePrinterOnWindowsPrinterQueueEvent
        {
            add { renamePrinterOnWindowsPrinterQueueEvent += value; }
            remove { renamePrinterOnWindowsPrinterQueueEvent -= value; }
        }
        event AddPrinterToWindowsPrinterQueueEventHandler IPrinterListView.addPrinterToWindowsPrinterQueueEvent
        {
            add { addPrinterToWindowsPrinterQueueEvent += value; }
            remove { addPrinterToWindowsPrinterQueueEvent -= value; }
        }
        event DeletePrinterFromWindowsPrinterQueueEventHandler IPrinterListView.deletePrinterFromWindowsPrinterQueueEvent
        {
            add { deletePrinterFromWindowsPrinterQueueEvent += value; }
            remove { deletePrinterFromWindowsPrinterQueueEvent -= value; }
        }
        event TestPrintForPrinterEventHandler IPrinterListView.testPrintForPrinterEvent
        {
            add { testPrintForPrinterEvent += value; }
            remove { testPrintForPrinterEvent -= value; }
        }
        event OpenQueueForPrinterEventHandler IPrinterListView.openQueueForPrinterEvent
        {
            add { openQueueForPrinterEvent += value; }
            remove { openQueueForPrinterEvent -= value; }
        }
        event PropertiesForPrinterQueueEventHandler IPrinterListView.propertiesForPrinterQueueEvent
        {
            add { propertiesForPrinterQueueEvent += value; }
            remove { propertiesForPrinterQueueEvent -= value; }
        }
        event SetDefaultPrinterEventHandler IPrinterListView.setDefaultPrinterEvent
        {
            add { setDefaultPrinterEvent += value; }
            remove { setDefaultPrinterEvent -= value; }
        }
        event OpenPaperSizeEventHandler IPrinterListView.openPaperSizesEvent
        {
            add { openPaperSizesEvent += value; }
            remove { openPaperSizesEvent -= value; }
        }
        event UpdateWindowsPrinterQueueEventHandler IPrinterListView.updateWindowsPrinterQueueEvent
        {
            add { updateWindowsPrinterQueueEvent += value; }
            remove { updateWindowsPrinterQueueEvent -= value; }
        }
        event SharePrinterEventHandler IPrinterListView.sharePrinterEvent
        {
            add { sharePrinterEvent += value; }
            remove { sharePrinterEvent -= value; }
        }
        
        /// <summary>
        /// Unlike the other button flags, this one maps to Visible: setting it false hides the Add
        /// button instead of greying it out.
        /// </summary>
        bool IPrinterListView.AddButtonEnabled
        {
            get { return button_AddPrinter.Visible; }
            set { button_AddPrinter.Visible = value; }
        }
        bool IPrinterListView.TestPrintButtonEnabled
        {
            get { return this.button_TestPrint.Enabled; }
            set { this.button_TestPrint.Enabled = value; }
        }
        bool IPrinterListView.PropertiesButtonEnabled
        {
            get { return this.button_Properties.Enabled; }
            set { this.button_Properties.Enabled = value; }
        }
        bool IPrinterListView.QueueButtonEnabled
        {
            get { return this.button_Queue.Enabled; }
            set { this.button_Queue.Enabled = value; }
        }
        bool IPrinterListView.DeleteButtonEnabled
        {
            get { return this.button_Delete.Enabled; }
            set { this.button_Delete.Enabled = value; }
        }
        bool IPrinterListView.PaperSizeButtonEnabled
        {
            get { return this.button_PaperSize.Enabled; }
            set { this.button_PaperSize.Enabled = value; }
        }
        bool IPrinterListView.SetDefaultButtonEnabled
        {
            get { return this.button_SetAsDefault.Enabled; }
            set { this.button_SetAsDefault.Enabled = value; }
        }
        /// <summary>
        /// Every row's default cell is rewritten, so only the named printer keeps the icon. With
        /// rows A, B and C and "B" passed, B gets the default image and A and C get a blank bitmap;
        /// if no name matches, all three end up blank.
        /// </summary>
        void IPrinterListView.SetDefaultPrinter(string defaultPrinter)
        {
            foreach (DataGridViewRow r in dataGridView_PrinterQueue.Rows)
                if (r.Cells[PrinterNameColumn.Index].Value.ToString() == defaultPrinter)
                    r.Cells[DefaultColumn.Index].Value = Resources1.Default;
                else
                    r.Cells[DefaultColumn.Index].Value = new Bitmap(10,10);
        }
        void IPrinterListView.AddPrinter(string printerName, bool isShared, bool isDefault)
        {
            // A false flag gets an empty 10x10 bitmap, so the image cell shows nothing.
            Bitmap isDefaultImage;
            if (isDefault)
                isDefaultImage = Resources1.Default;
            else
                isDefaultImage = new Bitmap(10, 10);
            // The shared icon follows the same rule as the default icon above.
            Bitmap isShareImage;
            if (isShared)
                isShareImage = Resources1.shared;
            else
                isShareImage = new Bitmap(10,10);
            // The values must follow the column order of the grid: name, default icon, shared
            // icon. The row gets them before it is added, as the selection event that adding may
            // raise reads its name.
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(dataGridView_PrinterQueue, new Object[] { printerName, isDefaultImage, isShareImage });
            dataGridView_PrinterQueue.Rows.Add(row);
        }
        /// <summary>
        /// Clearing the rows can raise SelectionChanged, which then reports an empty name.
        /// </summary>
        void IPrinterListView.ClearAllPrinters()
        {
            dataGridView_PrinterQueue.Rows.Clear();
        }
        string IPrinterListView.SelectedPrinter
        {
            // Returns the name of the first selected row in grid order, or an empty string when
            // nothing is selected.
            get
            {
                foreach (DataGridViewRow r in dataGridView_PrinterQueue.Rows)
                    if (r.Selected == true)
                        return r.Cells[PrinterNameColumn.Index].Value.ToString();
                return "";
            }
            set
            {
                // Selects each row whose name equals the value; a name with no match leaves the
                // current selection untouched.
                foreach (DataGridViewRow r in dataGridView_PrinterQueue.Rows)
                    if (r.Cells[PrinterNameColumn.Index].Value.ToString() == value)
                        r.Selected = true;
            }
        }
        /// <summary>
        /// Removes rows by exact name match; the remaining rows move up, which shifts the indexes
        /// that RenamePrinterAtIndex expects.
        /// </summary>
        void IPrinterListView.DeletePrinter(string name)
        {
            foreach (DataGridViewRow r in dataGridView_PrinterQueue.Rows)
                if (r.Cells[PrinterNameColumn.Index].Value.ToString() == name)
                    dataGridView_PrinterQueue.Rows.Remove(r);
        }
        /// <summary>
        /// The index is a grid row position, such as the one sent by beforeEditInformationEvent, so
        /// the listener can write a name back into the row being edited.
        /// </summary>
        void IPrinterListView.RenamePrinterAtIndex(string name, int index)
        {
            dataGridView_PrinterQueue.Rows[index].Cells[PrinterNameColumn.Index].Value = name;
        }
        /// <summary>
        /// Lets the caller place this control in a form while holding only the interface.
        /// </summary>
        Control IPrinterListView.View
        {
            get { return this; }
        }

        /// <summary>
        /// The grid, its three columns and all handler wiring come from the designer-generated
        /// InitializeComponent.
        /// </summary>
        public PrinterListView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs on user clicks and also when rows are added or cleared. An empty string tells the
        /// listener that no printer is selected.
        /// </summary>
        private void dataGridView_PrinterQueue_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView_PrinterQueue.SelectedRows.Count > 0)
                selectedPrinterEventHandler(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
            else
                selectedPrinterEventHandler("");
        }
        /// <summary>
        /// Reports the name before the edit together with its row index, which gives the listener
        /// the old name for the rename. Full-row selection with MultiSelect off makes the selected
        /// row the one being edited.
        /// </summary>
        private void dataGridView_PrinterQueue_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            string value = ((DataGridView)sender).SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString();
            int index = ((DataGridView)sender).SelectedRows[0].Index;
            beforeEditInformationEvent(value, index);
        }

        private void dataGridView_PrinterQueue_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Edits in the icon columns raise nothing.
            if (e.ColumnIndex == PrinterNameColumn.Index)
            {
                string printerName = "";
                // A null cell value, as after the text is cleared, is sent as an empty name.
                if (((DataGridView)sender).SelectedRows[0].Cells[PrinterNameColumn.Index].Value != null)
                    printerName = ((DataGridView)sender).Rows[e.RowIndex].Cells[PrinterNameColumn.Index].Value.ToString();
                this.renamePrinterOnWindowsPrinterQueueEvent(printerName);
            }
        }
        /// <summary>
        /// A double-click on the Shared cell of a row shares that queue or ends its sharing.
        /// </summary>
        private void dataGridView_PrinterQueue_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the column header row, so double-clicks on the header are
            // ignored.
            if (e.RowIndex > -1 && e.ColumnIndex == SharedColumn.Index)
                sharePrinterEvent(dataGridView_PrinterQueue.Rows[e.RowIndex].Cells[PrinterNameColumn.Index].Value.ToString());
        }
        private void button_AddPrinter_Click(object sender, EventArgs e)
        {
            addPrinterToWindowsPrinterQueueEvent();
        }
        /// <summary>
        /// Like the other per-printer buttons below, this sends the name of the first selected row;
        /// MultiSelect is off, so there is at most one.
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            deletePrinterFromWindowsPrinterQueueEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }
        private void button_TestPrint_Click(object sender, EventArgs e)
        {
            testPrintForPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }
        private void button_Queue_Click(object sender, EventArgs e)
        {
            openQueueForPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }
        private void button_Properties_Click(object sender, EventArgs e)
        {
            propertiesForPrinterQueueEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }

        private void button_SetAsDefault_Click(object sender, EventArgs e)
        {
            setDefaultPrinterEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }
        private void button_PaperSize_Click(object sender, EventArgs e)
        {
            openPaperSizesEvent(dataGridView_PrinterQueue.SelectedRows[0].Cells[PrinterNameColumn.Index].Value.ToString());
        }
        /// <summary>
        /// The listener is expected to rebuild the list in response.
        /// </summary>
        private void button_RefreshQueue_Click(object sender, EventArgs e)
        {
            updateWindowsPrinterQueueEvent();
            // Switching the tooltip off and on again hides any tip still showing from before the
            // refresh, then re-enables tips.
            toolTip1.Active = false;
            toolTip1.Active = true;
        }

        /// <summary>
        /// Gives a name cell a tooltip only when its text is wider than the column. For example,
        /// with the column 150 pixels wide, a name that measures 180 pixels gets the full name as
        /// its tip, while one of 120 pixels gets an empty string, which shows no tip.
        /// </summary>
        private void dataGridView_PrinterQueue_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex == PrinterNameColumn.Index)
            {
                DataGridViewCell c = ((DataGridView)sender).Rows[e.RowIndex].Cells[PrinterNameColumn.Index];
                string printerName = c.Value.ToString();

                // An auto-sized Label is used only to measure the text width; it is never added to
                // the control.
                Label label = new Label();
                label.AutoSize = true;
                label.Text = printerName;
                int maxWidth = PrinterNameColumn.Width;
                int curWidth = label.Width;

                if (curWidth > maxWidth)
                    c.ToolTipText = printerName;
                else c.ToolTipText = "";
            }
        }
    }
}
