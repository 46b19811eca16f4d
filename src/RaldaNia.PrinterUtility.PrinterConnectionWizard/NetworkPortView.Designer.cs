namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    partial class NetworkPortView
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
            this.label_Address = new System.Windows.Forms.Label();
            this.ipAddressInputBox_Address = new RaldaNia.Helpers.IPAddress.IPAddressInputBox();
            this.button_Search = new System.Windows.Forms.Button();
            this.label_Printers = new System.Windows.Forms.Label();
            this.listBox_Printers = new System.Windows.Forms.ListBox();
            this.linkLabel_NotFoundHelp = new System.Windows.Forms.LinkLabel();
            this.button_SetIPAddress = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Address
            // 
            this.label_Address.AutoSize = true;
            this.label_Address.Location = new System.Drawing.Point(3, 8);
            this.label_Address.Name = "label_Address";
            this.label_Address.Text = Properties.Resources.String_IPAddress_Label;
            // 
            // ipAddressInputBox_Address
            // 
            this.ipAddressInputBox_Address.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ipAddressInputBox_Address.Location = new System.Drawing.Point(110, 5);
            this.ipAddressInputBox_Address.Name = "ipAddressInputBox_Address";
            this.ipAddressInputBox_Address.TabIndex = 0;
            this.ipAddressInputBox_Address.IPAddressChanged += new RaldaNia.Helpers.IPAddress.IPAddressChangedEventHandler(this.ipAddressInputBox_Address_IPAddressChanged);
            // 
            // button_Search
            // 
            this.button_Search.Location = new System.Drawing.Point(340, 3);
            this.button_Search.Name = "button_Search";
            this.button_Search.Size = new System.Drawing.Size(110, 24);
            this.button_Search.TabIndex = 1;
            this.button_Search.Text = Properties.Resources.String_Search;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // label_Printers
            // 
            this.label_Printers.AutoSize = true;
            this.label_Printers.Location = new System.Drawing.Point(3, 36);
            this.label_Printers.Name = "label_Printers";
            this.label_Printers.Text = Properties.Resources.String_PrintersFound_Label;
            // 
            // listBox_Printers
            // 
            this.listBox_Printers.Location = new System.Drawing.Point(110, 36);
            this.listBox_Printers.Name = "listBox_Printers";
            this.listBox_Printers.Size = new System.Drawing.Size(222, 64);
            this.listBox_Printers.TabIndex = 2;
            this.listBox_Printers.SelectedIndexChanged += new System.EventHandler(this.listBox_Printers_SelectedIndexChanged);
            // 
            // linkLabel_NotFoundHelp
            // 
            this.linkLabel_NotFoundHelp.AutoSize = true;
            this.linkLabel_NotFoundHelp.Location = new System.Drawing.Point(110, 108);
            this.linkLabel_NotFoundHelp.Name = "linkLabel_NotFoundHelp";
            this.linkLabel_NotFoundHelp.TabIndex = 3;
            this.linkLabel_NotFoundHelp.Text = Properties.Resources.String_NotFoundHelp;
            this.linkLabel_NotFoundHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_NotFoundHelp_LinkClicked);
            // 
            // button_SetIPAddress
            // 
            this.button_SetIPAddress.Location = new System.Drawing.Point(340, 36);
            this.button_SetIPAddress.Name = "button_SetIPAddress";
            this.button_SetIPAddress.Size = new System.Drawing.Size(110, 24);
            this.button_SetIPAddress.TabIndex = 4;
            this.button_SetIPAddress.Text = Properties.Resources.String_SetIPAddress;
            this.button_SetIPAddress.Click += new System.EventHandler(this.button_SetIPAddress_Click);
            // 
            // NetworkPortView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Address);
            this.Controls.Add(this.ipAddressInputBox_Address);
            this.Controls.Add(this.button_Search);
            this.Controls.Add(this.label_Printers);
            this.Controls.Add(this.listBox_Printers);
            this.Controls.Add(this.linkLabel_NotFoundHelp);
            this.Controls.Add(this.button_SetIPAddress);
            this.Name = "NetworkPortView";
            this.Size = new System.Drawing.Size(460, 130);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Address;
        private RaldaNia.Helpers.IPAddress.IPAddressInputBox ipAddressInputBox_Address;
        private System.Windows.Forms.Button button_Search;
        private System.Windows.Forms.Label label_Printers;
        private System.Windows.Forms.ListBox listBox_Printers;
        private System.Windows.Forms.LinkLabel linkLabel_NotFoundHelp;
        private System.Windows.Forms.Button button_SetIPAddress;
    }
}
