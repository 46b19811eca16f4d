namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    partial class PaperSizeView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView_PaperSizes = new System.Windows.Forms.DataGridView();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WidthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Delete = new System.Windows.Forms.Button();
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Width = new System.Windows.Forms.Label();
            this.textBox_Width = new System.Windows.Forms.TextBox();
            this.label_Height = new System.Windows.Forms.Label();
            this.textBox_Height = new System.Windows.Forms.TextBox();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PaperSizes)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_PaperSizes
            // 
            this.dataGridView_PaperSizes.AllowUserToAddRows = false;
            this.dataGridView_PaperSizes.AllowUserToDeleteRows = false;
            this.dataGridView_PaperSizes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_PaperSizes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn,
            this.WidthColumn,
            this.HeightColumn});
            this.dataGridView_PaperSizes.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_PaperSizes.MultiSelect = false;
            this.dataGridView_PaperSizes.Name = "dataGridView_PaperSizes";
            this.dataGridView_PaperSizes.RowHeadersVisible = false;
            this.dataGridView_PaperSizes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_PaperSizes.Size = new System.Drawing.Size(360, 200);
            this.dataGridView_PaperSizes.TabIndex = 0;
            this.dataGridView_PaperSizes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_PaperSizes_CellBeginEdit);
            this.dataGridView_PaperSizes.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_PaperSizes_CellEndEdit);
            // 
            // NameColumn
            // 
            this.NameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NameColumn.HeaderText = "Paper size";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            // 
            // WidthColumn
            // 
            this.WidthColumn.HeaderText = "Width (mm)";
            this.WidthColumn.Name = "WidthColumn";
            this.WidthColumn.Width = 90;
            // 
            // HeightColumn
            // 
            this.HeightColumn.HeaderText = "Height (mm)";
            this.HeightColumn.Name = "HeightColumn";
            this.HeightColumn.Width = 90;
            // 
            // button_Delete
            // 
            this.button_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Delete.Location = new System.Drawing.Point(380, 12);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(90, 26);
            this.button_Delete.TabIndex = 1;
            this.button_Delete.Text = "Delete";
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // label_Name
            // 
            this.label_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(12, 222);
            this.label_Name.Name = "label_Name";
            this.label_Name.Text = "Name";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_Name.Location = new System.Drawing.Point(12, 240);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(160, 20);
            this.textBox_Name.TabIndex = 2;
            this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // label_Width
            // 
            this.label_Width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Width.AutoSize = true;
            this.label_Width.Location = new System.Drawing.Point(180, 222);
            this.label_Width.Name = "label_Width";
            this.label_Width.Text = "Width (mm)";
            // 
            // textBox_Width
            // 
            this.textBox_Width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_Width.Location = new System.Drawing.Point(180, 240);
            this.textBox_Width.Name = "textBox_Width";
            this.textBox_Width.Size = new System.Drawing.Size(92, 20);
            this.textBox_Width.TabIndex = 3;
            this.textBox_Width.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // label_Height
            // 
            this.label_Height.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Height.AutoSize = true;
            this.label_Height.Location = new System.Drawing.Point(280, 222);
            this.label_Height.Name = "label_Height";
            this.label_Height.Text = "Height (mm)";
            // 
            // textBox_Height
            // 
            this.textBox_Height.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_Height.Location = new System.Drawing.Point(280, 240);
            this.textBox_Height.Name = "textBox_Height";
            this.textBox_Height.Size = new System.Drawing.Size(92, 20);
            this.textBox_Height.TabIndex = 4;
            this.textBox_Height.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // button_Add
            // 
            this.button_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Add.Location = new System.Drawing.Point(380, 237);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(90, 26);
            this.button_Add.TabIndex = 5;
            this.button_Add.Text = "Add";
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Location = new System.Drawing.Point(380, 275);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(90, 26);
            this.button_Close.TabIndex = 6;
            this.button_Close.Text = "Close";
            this.button_Close.Click += new System.EventHandler((sender, e) => this.Close());
            // 
            // PaperSizeView
            // 
            this.AcceptButton = this.button_Add;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(482, 313);
            this.Controls.Add(this.dataGridView_PaperSizes);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label_Width);
            this.Controls.Add(this.textBox_Width);
            this.Controls.Add(this.label_Height);
            this.Controls.Add(this.textBox_Height);
            this.Controls.Add(this.button_Add);
            this.Controls.Add(this.button_Close);
            this.MinimizeBox = false;
            this.Name = "PaperSizeView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paper sizes";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_PaperSizes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_PaperSizes;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn WidthColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeightColumn;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_Width;
        private System.Windows.Forms.TextBox textBox_Width;
        private System.Windows.Forms.Label label_Height;
        private System.Windows.Forms.TextBox textBox_Height;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Button button_Close;
    }
}
