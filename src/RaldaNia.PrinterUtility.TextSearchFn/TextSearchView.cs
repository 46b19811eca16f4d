using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.TextSearchFn.ActionClass;

namespace RaldaNia.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// The macro grid: one row an action, each row keeps its action in its Tag.
    /// </summary>
    internal partial class TextSearchView : UserControl, ITextSearchView
    {
        private bool showing = false;

        public TextSearchView()
        {
            InitializeComponent();
        }

        public event ActionChosenEventHandler ActionChosen;

        public event ParameterChosenEventHandler ParameterChosen;

        public event EventHandler SendRequested;

        Control ITextSearchView.View { get { return this; } }

        void ITextSearchView.ShowActionNames(string[] names)
        {
            columnAction.Items.Clear();
            columnAction.Items.AddRange(names);
        }

        bool ITextSearchView.SearchTextEnabled { set { columnSearchText.ReadOnly = !value; } }

        void ITextSearchView.ShowAction(int rowIndex, IAction action)
        {
            DataGridViewRow row = gridActions.Rows[rowIndex];
            showing = true;
            row.Tag = action;
            // The current cell is left while it is replaced, so editing goes on in the new one.
            bool current = gridActions.CurrentCell == row.Cells[1];
            if (current) gridActions.CurrentCell = row.Cells[0];
            row.Cells[1] = action.ParameterCell;
            // Mono's setter inserts the cell before the old one instead of replacing it.
            if (row.Cells.Count > gridActions.ColumnCount) row.Cells.RemoveAt(2);
            row.Cells[1].Value = action.SelectedItem;
            if (current) gridActions.CurrentCell = row.Cells[1];
            row.Cells[2].Value = action.GetCommandInterface().Length;
            showing = false;
        }

        void ITextSearchView.ShowLength(int rowIndex, int length)
        {
            showing = true;
            gridActions.Rows[rowIndex].Cells[2].Value = length;
            showing = false;
        }

        IAction ITextSearchView.GetAction(int rowIndex)
        {
            return gridActions.Rows[rowIndex].Tag as IAction;
        }

        IAction[] ITextSearchView.Actions
        {
            get
            {
                List<IAction> actions = new List<IAction>();
                foreach (DataGridViewRow row in gridActions.Rows)
                {
                    if (row.Tag is IAction) actions.Add((IAction)row.Tag);
                }
                return actions.ToArray();
            }
        }

        private void gridActions_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (showing || e.RowIndex < 0) return;
            // Mono raises this for the new row before the edited value lands in the cell, so the
            // value is read once the edit is over.
            BeginInvoke((MethodInvoker)delegate { CellChanged(e.RowIndex, e.ColumnIndex); });
        }

        private void CellChanged(int rowIndex, int columnIndex)
        {
            if (rowIndex >= gridActions.Rows.Count) return;
            object value = gridActions.Rows[rowIndex].Cells[columnIndex].Value;
            if (columnIndex == 0 && ActionChosen != null) ActionChosen(rowIndex, Convert.ToString(value));
            if (columnIndex == 1 && ParameterChosen != null) ParameterChosen(rowIndex, Convert.ToString(value));
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            if (SendRequested != null) SendRequested(this, EventArgs.Empty);
        }
    }
}
