namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    partial class InstallDriverView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallDriverView));
            this.panel_InstallDriver = new System.Windows.Forms.Panel();
            this.label_DriverInstall = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.button_InstallDriver = new System.Windows.Forms.Button();
            this.label_InstallDriver = new System.Windows.Forms.Label();
            this.panel_ConfigureCom = new System.Windows.Forms.Panel();
            this.label_ComSettings = new System.Windows.Forms.Label();
            this.label_ConfigureCom = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_ConfigureCom = new System.Windows.Forms.Button();
            this.tableLayoutPanel_Lv1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_InstallDriver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_ConfigureCom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel_Lv1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_InstallDriver
            // 
            this.panel_InstallDriver.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panel_InstallDriver, "panel_InstallDriver");
            this.panel_InstallDriver.Name = "panel_InstallDriver";
            // 
            // label_DriverInstall
            // 
            resources.ApplyResources(this.label_DriverInstall, "label_DriverInstall");
            this.tableLayoutPanel2.SetColumnSpan(this.label_DriverInstall, 2);
            this.label_DriverInstall.Name = "label_DriverInstall";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // button_InstallDriver
            // 
            resources.ApplyResources(this.button_InstallDriver, "button_InstallDriver");
            this.button_InstallDriver.Name = "button_InstallDriver";
            this.button_InstallDriver.UseVisualStyleBackColor = true;
            this.button_InstallDriver.Click += new System.EventHandler(this.button_InstallDriver_Click);
            // 
            // label_InstallDriver
            // 
            resources.ApplyResources(this.label_InstallDriver, "label_InstallDriver");
            this.label_InstallDriver.Name = "label_InstallDriver";
            // 
            // panel_ConfigureCom
            // 
            this.panel_ConfigureCom.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel_ConfigureCom, "panel_ConfigureCom");
            this.panel_ConfigureCom.Name = "panel_ConfigureCom";
            // 
            // label_ComSettings
            // 
            resources.ApplyResources(this.label_ComSettings, "label_ComSettings");
            this.tableLayoutPanel1.SetColumnSpan(this.label_ComSettings, 2);
            this.label_ComSettings.Name = "label_ComSettings";
            // 
            // label_ConfigureCom
            // 
            resources.ApplyResources(this.label_ConfigureCom, "label_ConfigureCom");
            this.label_ConfigureCom.MaximumSize = new System.Drawing.Size(330, 0);
            this.label_ConfigureCom.Name = "label_ConfigureCom";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // button_ConfigureCom
            // 
            resources.ApplyResources(this.button_ConfigureCom, "button_ConfigureCom");
            this.button_ConfigureCom.Name = "button_ConfigureCom";
            this.button_ConfigureCom.UseVisualStyleBackColor = true;
            this.button_ConfigureCom.Click += new System.EventHandler(this.button_ConfigureCom_Click);
            // 
            // tableLayoutPanel_Lv1
            // 
            resources.ApplyResources(this.tableLayoutPanel_Lv1, "tableLayoutPanel_Lv1");
            this.tableLayoutPanel_Lv1.Controls.Add(this.panel_ConfigureCom, 1, 1);
            this.tableLayoutPanel_Lv1.Controls.Add(this.panel_InstallDriver, 1, 2);
            this.tableLayoutPanel_Lv1.Name = "tableLayoutPanel_Lv1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label_ComSettings, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.button_ConfigureCom, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_ConfigureCom, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label_DriverInstall, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.button_InstallDriver, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label_InstallDriver, 2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // InstallDriverView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Lv1);
            this.Name = "InstallDriverView";
            this.panel_InstallDriver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_ConfigureCom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel_Lv1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel panel_InstallDriver;
        private System.Windows.Forms.Button button_InstallDriver;
        private System.Windows.Forms.Label label_InstallDriver;
        private System.Windows.Forms.Panel panel_ConfigureCom;
        private System.Windows.Forms.Button button_ConfigureCom;
        private System.Windows.Forms.Label label_ConfigureCom;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_DriverInstall;
        private System.Windows.Forms.Label label_ComSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Lv1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
