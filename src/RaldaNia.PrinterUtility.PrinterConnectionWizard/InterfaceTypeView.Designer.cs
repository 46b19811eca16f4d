namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
    partial class InterfaceTypeView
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
            this.components = new System.ComponentModel.Container();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.listView_InterfaceTypes = new System.Windows.Forms.ListView();
            this.imageList_InterfaceTypes = new System.Windows.Forms.ImageList(this.components);
            this.panel_Configuration = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // label_Prompt
            // 
            this.label_Prompt.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(460, 24);
            this.label_Prompt.Text = Properties.Resources.String_InterfaceType_Prompt;
            // 
            // listView_InterfaceTypes
            // 
            this.listView_InterfaceTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.listView_InterfaceTypes.HideSelection = false;
            this.listView_InterfaceTypes.LargeImageList = this.imageList_InterfaceTypes;
            this.listView_InterfaceTypes.MultiSelect = false;
            this.listView_InterfaceTypes.Name = "listView_InterfaceTypes";
            this.listView_InterfaceTypes.Size = new System.Drawing.Size(460, 84);
            this.listView_InterfaceTypes.TabIndex = 0;
            this.listView_InterfaceTypes.SelectedIndexChanged += new System.EventHandler(this.listView_InterfaceTypes_SelectedIndexChanged);
            // 
            // imageList_InterfaceTypes
            // 
            this.imageList_InterfaceTypes.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageList_InterfaceTypes.ImageSize = new System.Drawing.Size(48, 48);
            // 
            // panel_Configuration
            // 
            this.panel_Configuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Configuration.Name = "panel_Configuration";
            this.panel_Configuration.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel_Configuration.TabIndex = 1;
            // 
            // InterfaceTypeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Configuration);
            this.Controls.Add(this.listView_InterfaceTypes);
            this.Controls.Add(this.label_Prompt);
            this.Name = "InterfaceTypeView";
            this.Size = new System.Drawing.Size(460, 330);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.ListView listView_InterfaceTypes;
        private System.Windows.Forms.ImageList imageList_InterfaceTypes;
        private System.Windows.Forms.Panel panel_Configuration;
    }
}
