namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    partial class USBPortView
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
            this.label_Ports = new System.Windows.Forms.Label();
            this.listBox_Ports = new System.Windows.Forms.ListBox();
            this.label_NoPorts = new System.Windows.Forms.Label();
            this.button_Refresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Ports
            // 
            this.label_Ports.AutoSize = true;
            this.label_Ports.Location = new System.Drawing.Point(3, 3);
            this.label_Ports.Name = "label_Ports";
            this.label_Ports.Text = Properties.Resources.String_USBPorts_Label;
            // 
            // listBox_Ports
            // 
            this.listBox_Ports.Location = new System.Drawing.Point(3, 22);
            this.listBox_Ports.Name = "listBox_Ports";
            this.listBox_Ports.Size = new System.Drawing.Size(300, 100);
            this.listBox_Ports.TabIndex = 0;
            this.listBox_Ports.SelectedIndexChanged += new System.EventHandler(this.listBox_Ports_SelectedIndexChanged);
            // 
            // label_NoPorts
            // 
            this.label_NoPorts.Location = new System.Drawing.Point(3, 22);
            this.label_NoPorts.Name = "label_NoPorts";
            this.label_NoPorts.Size = new System.Drawing.Size(300, 100);
            this.label_NoPorts.Text = Properties.Resources.String_USBNoPorts;
            this.label_NoPorts.Visible = false;
            // 
            // button_Refresh
            // 
            this.button_Refresh.Location = new System.Drawing.Point(310, 22);
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Size = new System.Drawing.Size(90, 24);
            this.button_Refresh.TabIndex = 1;
            this.button_Refresh.Text = Properties.Resources.String_Refresh;
            this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // USBPortView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Ports);
            this.Controls.Add(this.listBox_Ports);
            this.Controls.Add(this.label_NoPorts);
            this.Controls.Add(this.button_Refresh);
            this.Name = "USBPortView";
            this.Size = new System.Drawing.Size(460, 130);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Ports;
        private System.Windows.Forms.ListBox listBox_Ports;
        private System.Windows.Forms.Label label_NoPorts;
        private System.Windows.Forms.Button button_Refresh;
    }
}
