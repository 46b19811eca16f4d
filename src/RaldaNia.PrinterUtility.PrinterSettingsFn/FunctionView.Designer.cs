namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    partial class FunctionView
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
            this.flowLayoutPanelSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonSetDefaults = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelSettings
            // 
            this.flowLayoutPanelSettings.AutoScroll = true;
            this.flowLayoutPanelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSettings.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelSettings.Name = "flowLayoutPanelSettings";
            this.flowLayoutPanelSettings.TabIndex = 0;
            this.flowLayoutPanelSettings.WrapContents = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonRead);
            this.panelButtons.Controls.Add(this.buttonSend);
            this.panelButtons.Controls.Add(this.buttonSetDefaults);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(500, 36);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(3, 6);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(110, 25);
            this.buttonRead.TabIndex = 0;
            this.buttonRead.Text = "Read";
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonSend
            // 
            this.buttonSend.Location = new System.Drawing.Point(119, 6);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(110, 25);
            this.buttonSend.TabIndex = 1;
            this.buttonSend.Text = "Send";
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonSetDefaults
            // 
            this.buttonSetDefaults.Location = new System.Drawing.Point(235, 6);
            this.buttonSetDefaults.Name = "buttonSetDefaults";
            this.buttonSetDefaults.Size = new System.Drawing.Size(130, 25);
            this.buttonSetDefaults.TabIndex = 2;
            this.buttonSetDefaults.Text = "Set defaults...";
            this.buttonSetDefaults.Click += new System.EventHandler(this.buttonSetDefaults_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(500, 20);
            this.labelStatus.TabIndex = 2;
            // 
            // FunctionView
            // 
            this.Controls.Add(this.flowLayoutPanelSettings);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.labelStatus);
            this.Name = "FunctionView";
            this.Size = new System.Drawing.Size(500, 400);
            this.Load += new System.EventHandler(this.FunctionView_Load);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSettings;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonSetDefaults;
        private System.Windows.Forms.Label labelStatus;
    }
}
