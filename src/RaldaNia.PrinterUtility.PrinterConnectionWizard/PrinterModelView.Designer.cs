namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    partial class PrinterModelView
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
            this.label_PrinterModel = new System.Windows.Forms.Label();
            this.comboBox_PrinterModel = new System.Windows.Forms.ComboBox();
            this.label_Description = new System.Windows.Forms.Label();
            this.label_PrinterEmulation = new System.Windows.Forms.Label();
            this.comboBox_PrinterEmulation = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label_PrinterModel
            // 
            this.label_PrinterModel.AutoSize = true;
            this.label_PrinterModel.Location = new System.Drawing.Point(3, 6);
            this.label_PrinterModel.Name = "label_PrinterModel";
            this.label_PrinterModel.Text = Properties.Resources.String_PrinterModel_Label;
            // 
            // comboBox_PrinterModel
            // 
            this.comboBox_PrinterModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PrinterModel.Location = new System.Drawing.Point(110, 3);
            this.comboBox_PrinterModel.Name = "comboBox_PrinterModel";
            this.comboBox_PrinterModel.Size = new System.Drawing.Size(200, 20);
            this.comboBox_PrinterModel.TabIndex = 0;
            this.comboBox_PrinterModel.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrinterModel_SelectedIndexChanged);
            // 
            // label_Description
            // 
            this.label_Description.AutoSize = true;
            this.label_Description.Location = new System.Drawing.Point(110, 30);
            this.label_Description.Name = "label_Description";
            // 
            // label_PrinterEmulation
            // 
            this.label_PrinterEmulation.AutoSize = true;
            this.label_PrinterEmulation.Location = new System.Drawing.Point(3, 58);
            this.label_PrinterEmulation.Name = "label_PrinterEmulation";
            this.label_PrinterEmulation.Text = Properties.Resources.String_PrinterEmulation_Label;
            // 
            // comboBox_PrinterEmulation
            // 
            this.comboBox_PrinterEmulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PrinterEmulation.Location = new System.Drawing.Point(110, 55);
            this.comboBox_PrinterEmulation.Name = "comboBox_PrinterEmulation";
            this.comboBox_PrinterEmulation.Size = new System.Drawing.Size(200, 20);
            this.comboBox_PrinterEmulation.TabIndex = 1;
            this.comboBox_PrinterEmulation.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrinterEmulation_SelectedIndexChanged);
            // 
            // PrinterModelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_PrinterModel);
            this.Controls.Add(this.comboBox_PrinterModel);
            this.Controls.Add(this.label_Description);
            this.Controls.Add(this.label_PrinterEmulation);
            this.Controls.Add(this.comboBox_PrinterEmulation);
            this.Name = "PrinterModelView";
            this.Size = new System.Drawing.Size(460, 330);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_PrinterModel;
        private System.Windows.Forms.ComboBox comboBox_PrinterModel;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Label label_PrinterEmulation;
        private System.Windows.Forms.ComboBox comboBox_PrinterEmulation;
    }
}
