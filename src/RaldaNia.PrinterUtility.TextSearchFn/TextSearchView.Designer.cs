namespace RaldaNia.PrinterUtility.TextSearchFn
{
    partial class TextSearchView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gridActions = new RaldaNia.PrinterUtility.TextSearchFn.DataGridViewEx();
            this.columnAction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSearchText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonSend = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridActions)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridActions
            // 
            this.gridActions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnAction,
            this.columnParameter,
            this.columnLength,
            this.columnSearchText});
            this.gridActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridActions.Name = "gridActions";
            this.gridActions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridActions.TabIndex = 0;
            this.gridActions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridActions_CellValueChanged);
            // 
            // columnAction
            // 
            this.columnAction.HeaderText = global::RaldaNia.PrinterUtility.TextSearchFn.Properties.Resources.Column_Action;
            this.columnAction.Name = "columnAction";
            this.columnAction.Width = 130;
            // 
            // columnParameter
            // 
            this.columnParameter.HeaderText = global::RaldaNia.PrinterUtility.TextSearchFn.Properties.Resources.Column_Parameter;
            this.columnParameter.Name = "columnParameter";
            this.columnParameter.Width = 200;
            // 
            // columnLength
            // 
            this.columnLength.HeaderText = global::RaldaNia.PrinterUtility.TextSearchFn.Properties.Resources.Column_Length;
            this.columnLength.Name = "columnLength";
            this.columnLength.ReadOnly = true;
            this.columnLength.Width = 50;
            // 
            // columnSearchText
            // 
            this.columnSearchText.HeaderText = global::RaldaNia.PrinterUtility.TextSearchFn.Properties.Resources.Column_SearchText;
            this.columnSearchText.Name = "columnSearchText";
            this.columnSearchText.Width = 150;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSend);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(560, 36);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(3, 6);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(130, 25);
            this.buttonSend.TabIndex = 0;
            this.buttonSend.Text = global::RaldaNia.PrinterUtility.TextSearchFn.Properties.Resources.Button_Send;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // TextSearchView
            // 
            this.Controls.Add(this.gridActions);
            this.Controls.Add(this.panelButtons);
            this.Name = "TextSearchView";
            this.Size = new System.Drawing.Size(560, 360);
            ((System.ComponentModel.ISupportInitialize)(this.gridActions)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RaldaNia.PrinterUtility.TextSearchFn.DataGridViewEx gridActions;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSearchText;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonSend;
    }
}
