namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    partial class SerialPortView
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
            this.label_Port = new System.Windows.Forms.Label();
            this.comboBox_Port = new System.Windows.Forms.ComboBox();
            this.label_BaudRate = new System.Windows.Forms.Label();
            this.comboBox_BaudRate = new System.Windows.Forms.ComboBox();
            this.label_Parity = new System.Windows.Forms.Label();
            this.comboBox_Parity = new System.Windows.Forms.ComboBox();
            this.label_DataBits = new System.Windows.Forms.Label();
            this.comboBox_DataBits = new System.Windows.Forms.ComboBox();
            this.label_StopBits = new System.Windows.Forms.Label();
            this.comboBox_StopBits = new System.Windows.Forms.ComboBox();
            this.label_FlowControl = new System.Windows.Forms.Label();
            this.comboBox_FlowControl = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(3, 6);
            this.label_Port.Name = "label_Port";
            this.label_Port.Text = Properties.Resources.String_Port_Label;
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Port.Location = new System.Drawing.Point(110, 3);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(160, 20);
            this.comboBox_Port.TabIndex = 0;
            this.comboBox_Port.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label_BaudRate
            // 
            this.label_BaudRate.AutoSize = true;
            this.label_BaudRate.Location = new System.Drawing.Point(3, 33);
            this.label_BaudRate.Name = "label_BaudRate";
            this.label_BaudRate.Text = Properties.Resources.String_BaudRate_Label;
            // 
            // comboBox_BaudRate
            // 
            this.comboBox_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BaudRate.Location = new System.Drawing.Point(110, 30);
            this.comboBox_BaudRate.Name = "comboBox_BaudRate";
            this.comboBox_BaudRate.Size = new System.Drawing.Size(160, 20);
            this.comboBox_BaudRate.TabIndex = 1;
            this.comboBox_BaudRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label_Parity
            // 
            this.label_Parity.AutoSize = true;
            this.label_Parity.Location = new System.Drawing.Point(3, 60);
            this.label_Parity.Name = "label_Parity";
            this.label_Parity.Text = Properties.Resources.String_Parity_Label;
            // 
            // comboBox_Parity
            // 
            this.comboBox_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Parity.Location = new System.Drawing.Point(110, 57);
            this.comboBox_Parity.Name = "comboBox_Parity";
            this.comboBox_Parity.Size = new System.Drawing.Size(160, 20);
            this.comboBox_Parity.TabIndex = 2;
            this.comboBox_Parity.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label_DataBits
            // 
            this.label_DataBits.AutoSize = true;
            this.label_DataBits.Location = new System.Drawing.Point(3, 87);
            this.label_DataBits.Name = "label_DataBits";
            this.label_DataBits.Text = Properties.Resources.String_DataBits_Label;
            // 
            // comboBox_DataBits
            // 
            this.comboBox_DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataBits.Location = new System.Drawing.Point(110, 84);
            this.comboBox_DataBits.Name = "comboBox_DataBits";
            this.comboBox_DataBits.Size = new System.Drawing.Size(160, 20);
            this.comboBox_DataBits.TabIndex = 3;
            this.comboBox_DataBits.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label_StopBits
            // 
            this.label_StopBits.AutoSize = true;
            this.label_StopBits.Location = new System.Drawing.Point(3, 114);
            this.label_StopBits.Name = "label_StopBits";
            this.label_StopBits.Text = Properties.Resources.String_StopBits_Label;
            // 
            // comboBox_StopBits
            // 
            this.comboBox_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StopBits.Location = new System.Drawing.Point(110, 111);
            this.comboBox_StopBits.Name = "comboBox_StopBits";
            this.comboBox_StopBits.Size = new System.Drawing.Size(160, 20);
            this.comboBox_StopBits.TabIndex = 4;
            this.comboBox_StopBits.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label_FlowControl
            // 
            this.label_FlowControl.AutoSize = true;
            this.label_FlowControl.Location = new System.Drawing.Point(3, 141);
            this.label_FlowControl.Name = "label_FlowControl";
            this.label_FlowControl.Text = Properties.Resources.String_FlowControl_Label;
            // 
            // comboBox_FlowControl
            // 
            this.comboBox_FlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FlowControl.Location = new System.Drawing.Point(110, 138);
            this.comboBox_FlowControl.Name = "comboBox_FlowControl";
            this.comboBox_FlowControl.Size = new System.Drawing.Size(160, 20);
            this.comboBox_FlowControl.TabIndex = 5;
            this.comboBox_FlowControl.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // SerialPortView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.comboBox_Port);
            this.Controls.Add(this.label_BaudRate);
            this.Controls.Add(this.comboBox_BaudRate);
            this.Controls.Add(this.label_Parity);
            this.Controls.Add(this.comboBox_Parity);
            this.Controls.Add(this.label_DataBits);
            this.Controls.Add(this.comboBox_DataBits);
            this.Controls.Add(this.label_StopBits);
            this.Controls.Add(this.comboBox_StopBits);
            this.Controls.Add(this.label_FlowControl);
            this.Controls.Add(this.comboBox_FlowControl);
            this.Name = "SerialPortView";
            this.Size = new System.Drawing.Size(460, 170);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ComboBox comboBox_Port;
        private System.Windows.Forms.Label label_BaudRate;
        private System.Windows.Forms.ComboBox comboBox_BaudRate;
        private System.Windows.Forms.Label label_Parity;
        private System.Windows.Forms.ComboBox comboBox_Parity;
        private System.Windows.Forms.Label label_DataBits;
        private System.Windows.Forms.ComboBox comboBox_DataBits;
        private System.Windows.Forms.Label label_StopBits;
        private System.Windows.Forms.ComboBox comboBox_StopBits;
        private System.Windows.Forms.Label label_FlowControl;
        private System.Windows.Forms.ComboBox comboBox_FlowControl;
    }
}
