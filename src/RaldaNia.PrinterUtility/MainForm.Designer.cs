namespace RaldaNia.PrinterUtility
{
    partial class MainForm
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
            this.panelConnections = new System.Windows.Forms.Panel();
            this.listBoxConnections = new System.Windows.Forms.ListBox();
            this.groupBoxConnection = new System.Windows.Forms.GroupBox();
            this.pictureBoxPrinterModel = new System.Windows.Forms.PictureBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelDashboard = new System.Windows.Forms.Panel();
            this.flowLayoutPanelFns = new System.Windows.Forms.FlowLayoutPanel();
            this.labelConnections = new System.Windows.Forms.Label();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonRename = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.labelPrinterModel = new System.Windows.Forms.Label();
            this.labelPrinterModelValue = new System.Windows.Forms.Label();
            this.labelPrinterEmulation = new System.Windows.Forms.Label();
            this.labelPrinterEmulationValue = new System.Windows.Forms.Label();
            this.labelInterfaceType = new System.Windows.Forms.Label();
            this.labelInterfaceTypeValue = new System.Windows.Forms.Label();
            this.labelPortName = new System.Windows.Forms.Label();
            this.labelPortNameValue = new System.Windows.Forms.Label();
            this.labelPortSettings = new System.Windows.Forms.Label();
            this.labelPortSettingsValue = new System.Windows.Forms.Label();
            this.buttonChange = new System.Windows.Forms.Button();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.labelDashboardTitle = new System.Windows.Forms.Label();
            this.buttonReturnToDashboard = new System.Windows.Forms.Button();
            this.buttonShowHelp = new System.Windows.Forms.Button();
            this.panelConnections.SuspendLayout();
            this.groupBoxConnection.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinterModel)).BeginInit();
            this.SuspendLayout();
            // 
            // labelConnections
            // 
            this.labelConnections.Location = new System.Drawing.Point(12, 12);
            this.labelConnections.Name = "labelConnections";
            this.labelConnections.Size = new System.Drawing.Size(256, 18);
            this.labelConnections.TabIndex = 0;
            this.labelConnections.Text = "Printer connections:";
            // 
            // listBoxConnections
            // 
            this.listBoxConnections.FormattingEnabled = true;
            this.listBoxConnections.Location = new System.Drawing.Point(12, 32);
            this.listBoxConnections.Name = "listBoxConnections";
            this.listBoxConnections.Size = new System.Drawing.Size(256, 134);
            this.listBoxConnections.TabIndex = 1;
            this.listBoxConnections.SelectedIndexChanged += new System.EventHandler(this.listBoxConnections_SelectedIndexChanged);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(12, 172);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(124, 26);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "New...";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(144, 172);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(124, 26);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save...";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonRename
            // 
            this.buttonRename.Location = new System.Drawing.Point(12, 202);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(124, 26);
            this.buttonRename.TabIndex = 4;
            this.buttonRename.Text = "Rename...";
            this.buttonRename.UseVisualStyleBackColor = true;
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(144, 202);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(124, 26);
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // pictureBoxPrinterModel
            // 
            this.pictureBoxPrinterModel.Location = new System.Drawing.Point(80, 20);
            this.pictureBoxPrinterModel.Name = "pictureBoxPrinterModel";
            this.pictureBoxPrinterModel.Size = new System.Drawing.Size(96, 96);
            this.pictureBoxPrinterModel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPrinterModel.TabIndex = 0;
            this.pictureBoxPrinterModel.TabStop = false;
            // 
            // labelPrinterModel
            // 
            this.labelPrinterModel.Location = new System.Drawing.Point(8, 126);
            this.labelPrinterModel.Name = "labelPrinterModel";
            this.labelPrinterModel.Size = new System.Drawing.Size(80, 20);
            this.labelPrinterModel.TabIndex = 1;
            this.labelPrinterModel.Text = "Model:";
            // 
            // labelPrinterModelValue
            // 
            this.labelPrinterModelValue.Location = new System.Drawing.Point(90, 126);
            this.labelPrinterModelValue.Name = "labelPrinterModelValue";
            this.labelPrinterModelValue.Size = new System.Drawing.Size(158, 20);
            this.labelPrinterModelValue.TabIndex = 2;
            this.labelPrinterModelValue.Text = "";
            // 
            // labelPrinterEmulation
            // 
            this.labelPrinterEmulation.Location = new System.Drawing.Point(8, 150);
            this.labelPrinterEmulation.Name = "labelPrinterEmulation";
            this.labelPrinterEmulation.Size = new System.Drawing.Size(80, 20);
            this.labelPrinterEmulation.TabIndex = 3;
            this.labelPrinterEmulation.Text = "Emulation:";
            // 
            // labelPrinterEmulationValue
            // 
            this.labelPrinterEmulationValue.Location = new System.Drawing.Point(90, 150);
            this.labelPrinterEmulationValue.Name = "labelPrinterEmulationValue";
            this.labelPrinterEmulationValue.Size = new System.Drawing.Size(158, 20);
            this.labelPrinterEmulationValue.TabIndex = 4;
            this.labelPrinterEmulationValue.Text = "";
            // 
            // labelInterfaceType
            // 
            this.labelInterfaceType.Location = new System.Drawing.Point(8, 174);
            this.labelInterfaceType.Name = "labelInterfaceType";
            this.labelInterfaceType.Size = new System.Drawing.Size(80, 20);
            this.labelInterfaceType.TabIndex = 5;
            this.labelInterfaceType.Text = "Interface:";
            // 
            // labelInterfaceTypeValue
            // 
            this.labelInterfaceTypeValue.Location = new System.Drawing.Point(90, 174);
            this.labelInterfaceTypeValue.Name = "labelInterfaceTypeValue";
            this.labelInterfaceTypeValue.Size = new System.Drawing.Size(158, 20);
            this.labelInterfaceTypeValue.TabIndex = 6;
            this.labelInterfaceTypeValue.Text = "";
            // 
            // labelPortName
            // 
            this.labelPortName.Location = new System.Drawing.Point(8, 198);
            this.labelPortName.Name = "labelPortName";
            this.labelPortName.Size = new System.Drawing.Size(80, 20);
            this.labelPortName.TabIndex = 7;
            this.labelPortName.Text = "Port:";
            // 
            // labelPortNameValue
            // 
            this.labelPortNameValue.Location = new System.Drawing.Point(90, 198);
            this.labelPortNameValue.Name = "labelPortNameValue";
            this.labelPortNameValue.Size = new System.Drawing.Size(158, 20);
            this.labelPortNameValue.TabIndex = 8;
            this.labelPortNameValue.Text = "";
            // 
            // labelPortSettings
            // 
            this.labelPortSettings.Location = new System.Drawing.Point(8, 222);
            this.labelPortSettings.Name = "labelPortSettings";
            this.labelPortSettings.Size = new System.Drawing.Size(80, 20);
            this.labelPortSettings.TabIndex = 9;
            this.labelPortSettings.Text = "Settings:";
            // 
            // labelPortSettingsValue
            // 
            this.labelPortSettingsValue.Location = new System.Drawing.Point(90, 222);
            this.labelPortSettingsValue.Name = "labelPortSettingsValue";
            this.labelPortSettingsValue.Size = new System.Drawing.Size(158, 60);
            this.labelPortSettingsValue.TabIndex = 10;
            this.labelPortSettingsValue.Text = "";
            // 
            // groupBoxConnection
            // 
            this.groupBoxConnection.Controls.Add(this.pictureBoxPrinterModel);
            this.groupBoxConnection.Controls.Add(this.labelPrinterModel);
            this.groupBoxConnection.Controls.Add(this.labelPrinterModelValue);
            this.groupBoxConnection.Controls.Add(this.labelPrinterEmulation);
            this.groupBoxConnection.Controls.Add(this.labelPrinterEmulationValue);
            this.groupBoxConnection.Controls.Add(this.labelInterfaceType);
            this.groupBoxConnection.Controls.Add(this.labelInterfaceTypeValue);
            this.groupBoxConnection.Controls.Add(this.labelPortName);
            this.groupBoxConnection.Controls.Add(this.labelPortNameValue);
            this.groupBoxConnection.Controls.Add(this.labelPortSettings);
            this.groupBoxConnection.Controls.Add(this.labelPortSettingsValue);
            this.groupBoxConnection.Location = new System.Drawing.Point(12, 240);
            this.groupBoxConnection.Name = "groupBoxConnection";
            this.groupBoxConnection.Size = new System.Drawing.Size(256, 300);
            this.groupBoxConnection.TabIndex = 6;
            this.groupBoxConnection.TabStop = false;
            this.groupBoxConnection.Text = "Active connection";
            // 
            // buttonChange
            // 
            this.buttonChange.Location = new System.Drawing.Point(12, 548);
            this.buttonChange.Name = "buttonChange";
            this.buttonChange.Size = new System.Drawing.Size(256, 26);
            this.buttonChange.TabIndex = 7;
            this.buttonChange.Text = "Change connection...";
            this.buttonChange.UseVisualStyleBackColor = true;
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // buttonCheck
            // 
            this.buttonCheck.Location = new System.Drawing.Point(12, 578);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new System.Drawing.Size(256, 26);
            this.buttonCheck.TabIndex = 8;
            this.buttonCheck.Text = "Check connection";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // panelConnections
            // 
            this.panelConnections.Controls.Add(this.labelConnections);
            this.panelConnections.Controls.Add(this.listBoxConnections);
            this.panelConnections.Controls.Add(this.buttonNew);
            this.panelConnections.Controls.Add(this.buttonSave);
            this.panelConnections.Controls.Add(this.buttonRename);
            this.panelConnections.Controls.Add(this.buttonDelete);
            this.panelConnections.Controls.Add(this.groupBoxConnection);
            this.panelConnections.Controls.Add(this.buttonChange);
            this.panelConnections.Controls.Add(this.buttonCheck);
            this.panelConnections.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelConnections.Location = new System.Drawing.Point(0, 0);
            this.panelConnections.Name = "panelConnections";
            this.panelConnections.Size = new System.Drawing.Size(280, 640);
            this.panelConnections.TabIndex = 0;
            // 
            // labelDashboardTitle
            // 
            this.labelDashboardTitle.Location = new System.Drawing.Point(12, 10);
            this.labelDashboardTitle.Name = "labelDashboardTitle";
            this.labelDashboardTitle.Size = new System.Drawing.Size(400, 22);
            this.labelDashboardTitle.TabIndex = 0;
            this.labelDashboardTitle.Text = "";
            this.labelDashboardTitle.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 11F, System.Drawing.FontStyle.Bold);
            // 
            // buttonReturnToDashboard
            // 
            this.buttonReturnToDashboard.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonReturnToDashboard.Location = new System.Drawing.Point(432, 7);
            this.buttonReturnToDashboard.Name = "buttonReturnToDashboard";
            this.buttonReturnToDashboard.Size = new System.Drawing.Size(150, 26);
            this.buttonReturnToDashboard.TabIndex = 1;
            this.buttonReturnToDashboard.Text = "Back to dashboard";
            this.buttonReturnToDashboard.UseVisualStyleBackColor = true;
            this.buttonReturnToDashboard.Click += new System.EventHandler(this.buttonReturnToDashboard_Click);
            // 
            // buttonShowHelp
            // 
            this.buttonShowHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonShowHelp.Location = new System.Drawing.Point(590, 7);
            this.buttonShowHelp.Name = "buttonShowHelp";
            this.buttonShowHelp.Size = new System.Drawing.Size(80, 26);
            this.buttonShowHelp.TabIndex = 2;
            this.buttonShowHelp.Text = "Help";
            this.buttonShowHelp.UseVisualStyleBackColor = true;
            this.buttonShowHelp.Click += new System.EventHandler(this.buttonShowHelp_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.labelDashboardTitle);
            this.panelHeader.Controls.Add(this.buttonReturnToDashboard);
            this.panelHeader.Controls.Add(this.buttonShowHelp);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(280, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(680, 40);
            this.panelHeader.TabIndex = 1;
            // 
            // panelDashboard
            // 
            this.panelDashboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDashboard.Location = new System.Drawing.Point(280, 40);
            this.panelDashboard.Name = "panelDashboard";
            this.panelDashboard.Size = new System.Drawing.Size(680, 600);
            this.panelDashboard.TabIndex = 2;
            // 
            // flowLayoutPanelFns
            // 
            this.flowLayoutPanelFns.AutoScroll = true;
            this.flowLayoutPanelFns.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelFns.Name = "flowLayoutPanelFns";
            this.flowLayoutPanelFns.Padding = new System.Windows.Forms.Padding(8);
            this.flowLayoutPanelFns.TabIndex = 0;
            this.flowLayoutPanelFns.WrapContents = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 640);
            this.Controls.Add(this.panelDashboard);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelConnections);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 680);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Printer Utility";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.panelConnections.ResumeLayout(false);
            this.groupBoxConnection.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPrinterModel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelConnections;
        private System.Windows.Forms.ListBox listBoxConnections;
        private System.Windows.Forms.GroupBox groupBoxConnection;
        private System.Windows.Forms.PictureBox pictureBoxPrinterModel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelDashboard;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFns;
        private System.Windows.Forms.Label labelConnections;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonRename;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Label labelPrinterModel;
        private System.Windows.Forms.Label labelPrinterModelValue;
        private System.Windows.Forms.Label labelPrinterEmulation;
        private System.Windows.Forms.Label labelPrinterEmulationValue;
        private System.Windows.Forms.Label labelInterfaceType;
        private System.Windows.Forms.Label labelInterfaceTypeValue;
        private System.Windows.Forms.Label labelPortName;
        private System.Windows.Forms.Label labelPortNameValue;
        private System.Windows.Forms.Label labelPortSettings;
        private System.Windows.Forms.Label labelPortSettingsValue;
        private System.Windows.Forms.Button buttonChange;
        private System.Windows.Forms.Button buttonCheck;
        private System.Windows.Forms.Label labelDashboardTitle;
        private System.Windows.Forms.Button buttonReturnToDashboard;
        private System.Windows.Forms.Button buttonShowHelp;
    }
}
