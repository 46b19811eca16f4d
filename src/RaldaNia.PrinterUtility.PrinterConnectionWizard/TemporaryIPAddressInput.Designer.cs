namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    partial class TemporaryIPAddressInput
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_PhysicalAddress = new System.Windows.Forms.Label();
            this.textBox_PhysicalAddress = new System.Windows.Forms.TextBox();
            this.label_Address = new System.Windows.Forms.Label();
            this.ipAddressInputBox_Address = new RaldaNia.Helpers.IPAddress.IPAddressInputBox();
            this.label_ExtensionMessage = new System.Windows.Forms.Label();
            this.button_Assign = new System.Windows.Forms.Button();
            this.button_Retry = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_PhysicalAddress
            // 
            this.label_PhysicalAddress.AutoSize = true;
            this.label_PhysicalAddress.Location = new System.Drawing.Point(12, 15);
            this.label_PhysicalAddress.Name = "label_PhysicalAddress";
            this.label_PhysicalAddress.Text = Properties.Resources.String_MACAddress_Label;
            // 
            // textBox_PhysicalAddress
            // 
            this.textBox_PhysicalAddress.Location = new System.Drawing.Point(120, 12);
            this.textBox_PhysicalAddress.Name = "textBox_PhysicalAddress";
            this.textBox_PhysicalAddress.Size = new System.Drawing.Size(222, 19);
            this.textBox_PhysicalAddress.TabIndex = 0;
            // 
            // label_Address
            // 
            this.label_Address.AutoSize = true;
            this.label_Address.Location = new System.Drawing.Point(12, 43);
            this.label_Address.Name = "label_Address";
            this.label_Address.Text = Properties.Resources.String_IPAddress_Label;
            // 
            // ipAddressInputBox_Address
            // 
            this.ipAddressInputBox_Address.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipAddressInputBox_Address.Location = new System.Drawing.Point(120, 40);
            this.ipAddressInputBox_Address.Name = "ipAddressInputBox_Address";
            this.ipAddressInputBox_Address.TabIndex = 1;
            // 
            // label_ExtensionMessage
            // 
            this.label_ExtensionMessage.Location = new System.Drawing.Point(12, 68);
            this.label_ExtensionMessage.Name = "label_ExtensionMessage";
            this.label_ExtensionMessage.Size = new System.Drawing.Size(330, 30);
            // 
            // button_Assign
            // 
            this.button_Assign.Location = new System.Drawing.Point(84, 104);
            this.button_Assign.Name = "button_Assign";
            this.button_Assign.Size = new System.Drawing.Size(82, 24);
            this.button_Assign.TabIndex = 2;
            this.button_Assign.Text = Properties.Resources.String_Assign;
            this.button_Assign.Click += new System.EventHandler(this.button_Assign_Click);
            // 
            // button_Retry
            // 
            this.button_Retry.Enabled = false;
            this.button_Retry.Location = new System.Drawing.Point(172, 104);
            this.button_Retry.Name = "button_Retry";
            this.button_Retry.Size = new System.Drawing.Size(82, 24);
            this.button_Retry.TabIndex = 3;
            this.button_Retry.Text = Properties.Resources.String_Retry;
            this.button_Retry.Click += new System.EventHandler(this.button_Retry_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(260, 104);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(82, 24);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = Properties.Resources.String_Cancel;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // TemporaryIPAddressInput
            // 
            this.AcceptButton = this.button_Assign;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(354, 140);
            this.Controls.Add(this.label_PhysicalAddress);
            this.Controls.Add(this.textBox_PhysicalAddress);
            this.Controls.Add(this.label_Address);
            this.Controls.Add(this.ipAddressInputBox_Address);
            this.Controls.Add(this.label_ExtensionMessage);
            this.Controls.Add(this.button_Assign);
            this.Controls.Add(this.button_Retry);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemporaryIPAddressInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Properties.Resources.String_TemporaryIPAddress_Title;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_PhysicalAddress;
        private System.Windows.Forms.TextBox textBox_PhysicalAddress;
        private System.Windows.Forms.Label label_Address;
        private RaldaNia.Helpers.IPAddress.IPAddressInputBox ipAddressInputBox_Address;
        private System.Windows.Forms.Label label_ExtensionMessage;
        private System.Windows.Forms.Button button_Assign;
        private System.Windows.Forms.Button button_Retry;
        private System.Windows.Forms.Button button_Cancel;
    }
}
