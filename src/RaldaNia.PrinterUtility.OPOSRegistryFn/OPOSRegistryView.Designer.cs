namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	partial class OPOSRegistryView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.label_DeviceName = new System.Windows.Forms.Label();
			this.textBox_DeviceName = new System.Windows.Forms.TextBox();
			this.button_Register = new System.Windows.Forms.Button();
			this.button_Load = new System.Windows.Forms.Button();
			this.button_AllDevices = new System.Windows.Forms.Button();
			this.groupBox_Entry = new System.Windows.Forms.GroupBox();
			this.label_Model = new System.Windows.Forms.Label();
			this.textBox_Model = new System.Windows.Forms.TextBox();
			this.label_Description = new System.Windows.Forms.Label();
			this.textBox_Description = new System.Windows.Forms.TextBox();
			this.label_CharacterRegion = new System.Windows.Forms.Label();
			this.comboBox_CharacterRegion = new System.Windows.Forms.ComboBox();
			this.label_InkType = new System.Windows.Forms.Label();
			this.comboBox_InkType = new System.Windows.Forms.ComboBox();
			this.checkBox_NvBitImage = new System.Windows.Forms.CheckBox();
			this.label_Timeout = new System.Windows.Forms.Label();
			this.textBox_Timeout = new System.Windows.Forms.TextBox();
			this.label_LineWidth = new System.Windows.Forms.Label();
			this.comboBox_LineWidth = new System.Windows.Forms.ComboBox();
			this.label_LogicalNames = new System.Windows.Forms.Label();
			this.listBox_LogicalNames = new System.Windows.Forms.ListBox();
			this.textBox_LogicalName = new System.Windows.Forms.TextBox();
			this.button_AddLogicalName = new System.Windows.Forms.Button();
			this.button_DeleteLogicalName = new System.Windows.Forms.Button();
			this.button_Save = new System.Windows.Forms.Button();
			this.button_ResetDefaults = new System.Windows.Forms.Button();
			this.groupBox_Entry.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_DeviceName
			// 
			this.label_DeviceName.AutoSize = true;
			this.label_DeviceName.Location = new System.Drawing.Point(12, 15);
			this.label_DeviceName.Name = "label_DeviceName";
			this.label_DeviceName.TabIndex = 0;
			this.label_DeviceName.Text = Properties.Resources.Label_DeviceName;
			// 
			// textBox_DeviceName
			// 
			this.textBox_DeviceName.Location = new System.Drawing.Point(110, 12);
			this.textBox_DeviceName.Name = "textBox_DeviceName";
			this.textBox_DeviceName.Size = new System.Drawing.Size(180, 20);
			this.textBox_DeviceName.TabIndex = 1;
			// 
			// button_Register
			// 
			this.button_Register.Location = new System.Drawing.Point(300, 10);
			this.button_Register.Name = "button_Register";
			this.button_Register.Size = new System.Drawing.Size(80, 23);
			this.button_Register.TabIndex = 2;
			this.button_Register.Text = Properties.Resources.Button_Register;
			this.button_Register.UseVisualStyleBackColor = true;
			this.button_Register.Click += new System.EventHandler(this.button_Register_Click);
			// 
			// button_Load
			// 
			this.button_Load.Location = new System.Drawing.Point(386, 10);
			this.button_Load.Name = "button_Load";
			this.button_Load.Size = new System.Drawing.Size(80, 23);
			this.button_Load.TabIndex = 3;
			this.button_Load.Text = Properties.Resources.Button_Load;
			this.button_Load.UseVisualStyleBackColor = true;
			this.button_Load.Click += new System.EventHandler(this.button_Load_Click);
			// 
			// button_AllDevices
			// 
			this.button_AllDevices.Location = new System.Drawing.Point(472, 10);
			this.button_AllDevices.Name = "button_AllDevices";
			this.button_AllDevices.Size = new System.Drawing.Size(90, 23);
			this.button_AllDevices.TabIndex = 4;
			this.button_AllDevices.Text = Properties.Resources.Button_AllDevices;
			this.button_AllDevices.UseVisualStyleBackColor = true;
			this.button_AllDevices.Click += new System.EventHandler(this.button_AllDevices_Click);
			// 
			// groupBox_Entry
			// 
			this.groupBox_Entry.Location = new System.Drawing.Point(12, 45);
			this.groupBox_Entry.Name = "groupBox_Entry";
			this.groupBox_Entry.Size = new System.Drawing.Size(550, 355);
			this.groupBox_Entry.TabIndex = 5;
			this.groupBox_Entry.Text = Properties.Resources.GroupBox_Entry;
			this.groupBox_Entry.Controls.Add(this.label_Model);
			this.groupBox_Entry.Controls.Add(this.textBox_Model);
			this.groupBox_Entry.Controls.Add(this.label_Description);
			this.groupBox_Entry.Controls.Add(this.textBox_Description);
			this.groupBox_Entry.Controls.Add(this.label_CharacterRegion);
			this.groupBox_Entry.Controls.Add(this.comboBox_CharacterRegion);
			this.groupBox_Entry.Controls.Add(this.label_InkType);
			this.groupBox_Entry.Controls.Add(this.comboBox_InkType);
			this.groupBox_Entry.Controls.Add(this.checkBox_NvBitImage);
			this.groupBox_Entry.Controls.Add(this.label_Timeout);
			this.groupBox_Entry.Controls.Add(this.textBox_Timeout);
			this.groupBox_Entry.Controls.Add(this.label_LineWidth);
			this.groupBox_Entry.Controls.Add(this.comboBox_LineWidth);
			this.groupBox_Entry.Controls.Add(this.label_LogicalNames);
			this.groupBox_Entry.Controls.Add(this.listBox_LogicalNames);
			this.groupBox_Entry.Controls.Add(this.textBox_LogicalName);
			this.groupBox_Entry.Controls.Add(this.button_AddLogicalName);
			this.groupBox_Entry.Controls.Add(this.button_DeleteLogicalName);
			this.groupBox_Entry.Controls.Add(this.button_Save);
			this.groupBox_Entry.Controls.Add(this.button_ResetDefaults);
			// 
			// label_Model
			// 
			this.label_Model.AutoSize = true;
			this.label_Model.Location = new System.Drawing.Point(10, 25);
			this.label_Model.Name = "label_Model";
			this.label_Model.TabIndex = 6;
			this.label_Model.Text = Properties.Resources.Label_Model;
			// 
			// textBox_Model
			// 
			this.textBox_Model.Location = new System.Drawing.Point(130, 22);
			this.textBox_Model.Name = "textBox_Model";
			this.textBox_Model.Size = new System.Drawing.Size(200, 20);
			this.textBox_Model.TabIndex = 7;
			// 
			// label_Description
			// 
			this.label_Description.AutoSize = true;
			this.label_Description.Location = new System.Drawing.Point(10, 52);
			this.label_Description.Name = "label_Description";
			this.label_Description.TabIndex = 8;
			this.label_Description.Text = Properties.Resources.Label_EntryDescription;
			// 
			// textBox_Description
			// 
			this.textBox_Description.Location = new System.Drawing.Point(130, 49);
			this.textBox_Description.Name = "textBox_Description";
			this.textBox_Description.Size = new System.Drawing.Size(400, 20);
			this.textBox_Description.TabIndex = 9;
			// 
			// label_CharacterRegion
			// 
			this.label_CharacterRegion.AutoSize = true;
			this.label_CharacterRegion.Location = new System.Drawing.Point(10, 79);
			this.label_CharacterRegion.Name = "label_CharacterRegion";
			this.label_CharacterRegion.TabIndex = 10;
			this.label_CharacterRegion.Text = Properties.Resources.Label_CharacterRegion;
			// 
			// comboBox_CharacterRegion
			// 
			this.comboBox_CharacterRegion.Location = new System.Drawing.Point(130, 76);
			this.comboBox_CharacterRegion.Name = "comboBox_CharacterRegion";
			this.comboBox_CharacterRegion.Size = new System.Drawing.Size(150, 21);
			this.comboBox_CharacterRegion.TabIndex = 11;
			this.comboBox_CharacterRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_CharacterRegion.SelectedIndexChanged += new System.EventHandler(this.comboBox_CharacterRegion_SelectedIndexChanged);
			// 
			// label_InkType
			// 
			this.label_InkType.AutoSize = true;
			this.label_InkType.Location = new System.Drawing.Point(10, 106);
			this.label_InkType.Name = "label_InkType";
			this.label_InkType.TabIndex = 12;
			this.label_InkType.Text = Properties.Resources.Label_InkType;
			// 
			// comboBox_InkType
			// 
			this.comboBox_InkType.Location = new System.Drawing.Point(130, 103);
			this.comboBox_InkType.Name = "comboBox_InkType";
			this.comboBox_InkType.Size = new System.Drawing.Size(150, 21);
			this.comboBox_InkType.TabIndex = 13;
			this.comboBox_InkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_InkType.SelectedIndexChanged += new System.EventHandler(this.comboBox_InkType_SelectedIndexChanged);
			// 
			// checkBox_NvBitImage
			// 
			this.checkBox_NvBitImage.AutoSize = true;
			this.checkBox_NvBitImage.Location = new System.Drawing.Point(130, 130);
			this.checkBox_NvBitImage.Name = "checkBox_NvBitImage";
			this.checkBox_NvBitImage.Size = new System.Drawing.Size(200, 20);
			this.checkBox_NvBitImage.TabIndex = 14;
			this.checkBox_NvBitImage.Text = Properties.Resources.CheckBox_NvBitImage;
			this.checkBox_NvBitImage.UseVisualStyleBackColor = true;
			// 
			// label_Timeout
			// 
			this.label_Timeout.AutoSize = true;
			this.label_Timeout.Location = new System.Drawing.Point(10, 160);
			this.label_Timeout.Name = "label_Timeout";
			this.label_Timeout.TabIndex = 15;
			this.label_Timeout.Text = Properties.Resources.Label_Timeout;
			// 
			// textBox_Timeout
			// 
			this.textBox_Timeout.Location = new System.Drawing.Point(130, 157);
			this.textBox_Timeout.Name = "textBox_Timeout";
			this.textBox_Timeout.Size = new System.Drawing.Size(80, 20);
			this.textBox_Timeout.TabIndex = 16;
			// 
			// label_LineWidth
			// 
			this.label_LineWidth.AutoSize = true;
			this.label_LineWidth.Location = new System.Drawing.Point(10, 187);
			this.label_LineWidth.Name = "label_LineWidth";
			this.label_LineWidth.TabIndex = 17;
			this.label_LineWidth.Text = Properties.Resources.Label_LineWidth;
			// 
			// comboBox_LineWidth
			// 
			this.comboBox_LineWidth.Location = new System.Drawing.Point(130, 184);
			this.comboBox_LineWidth.Name = "comboBox_LineWidth";
			this.comboBox_LineWidth.Size = new System.Drawing.Size(80, 21);
			this.comboBox_LineWidth.TabIndex = 18;
			this.comboBox_LineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// 
			// label_LogicalNames
			// 
			this.label_LogicalNames.AutoSize = true;
			this.label_LogicalNames.Location = new System.Drawing.Point(10, 214);
			this.label_LogicalNames.Name = "label_LogicalNames";
			this.label_LogicalNames.TabIndex = 19;
			this.label_LogicalNames.Text = Properties.Resources.Label_LogicalNames;
			// 
			// listBox_LogicalNames
			// 
			this.listBox_LogicalNames.Location = new System.Drawing.Point(130, 214);
			this.listBox_LogicalNames.Name = "listBox_LogicalNames";
			this.listBox_LogicalNames.Size = new System.Drawing.Size(200, 95);
			this.listBox_LogicalNames.TabIndex = 20;
			// 
			// textBox_LogicalName
			// 
			this.textBox_LogicalName.Location = new System.Drawing.Point(340, 214);
			this.textBox_LogicalName.Name = "textBox_LogicalName";
			this.textBox_LogicalName.Size = new System.Drawing.Size(110, 20);
			this.textBox_LogicalName.TabIndex = 21;
			// 
			// button_AddLogicalName
			// 
			this.button_AddLogicalName.Location = new System.Drawing.Point(456, 212);
			this.button_AddLogicalName.Name = "button_AddLogicalName";
			this.button_AddLogicalName.Size = new System.Drawing.Size(75, 23);
			this.button_AddLogicalName.TabIndex = 22;
			this.button_AddLogicalName.Text = Properties.Resources.Button_AddLogicalName;
			this.button_AddLogicalName.UseVisualStyleBackColor = true;
			this.button_AddLogicalName.Click += new System.EventHandler(this.button_AddLogicalName_Click);
			// 
			// button_DeleteLogicalName
			// 
			this.button_DeleteLogicalName.Location = new System.Drawing.Point(340, 240);
			this.button_DeleteLogicalName.Name = "button_DeleteLogicalName";
			this.button_DeleteLogicalName.Size = new System.Drawing.Size(75, 23);
			this.button_DeleteLogicalName.TabIndex = 23;
			this.button_DeleteLogicalName.Text = Properties.Resources.Button_DeleteLogicalName;
			this.button_DeleteLogicalName.UseVisualStyleBackColor = true;
			this.button_DeleteLogicalName.Click += new System.EventHandler(this.button_DeleteLogicalName_Click);
			// 
			// button_Save
			// 
			this.button_Save.Location = new System.Drawing.Point(130, 320);
			this.button_Save.Name = "button_Save";
			this.button_Save.Size = new System.Drawing.Size(90, 23);
			this.button_Save.TabIndex = 24;
			this.button_Save.Text = Properties.Resources.Button_Save;
			this.button_Save.UseVisualStyleBackColor = true;
			this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
			// 
			// button_ResetDefaults
			// 
			this.button_ResetDefaults.Location = new System.Drawing.Point(226, 320);
			this.button_ResetDefaults.Name = "button_ResetDefaults";
			this.button_ResetDefaults.Size = new System.Drawing.Size(110, 23);
			this.button_ResetDefaults.TabIndex = 25;
			this.button_ResetDefaults.Text = Properties.Resources.Button_ResetDefaults;
			this.button_ResetDefaults.UseVisualStyleBackColor = true;
			this.button_ResetDefaults.Click += new System.EventHandler(this.button_ResetDefaults_Click);
			// 
			// OPOSRegistryView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label_DeviceName);
			this.Controls.Add(this.textBox_DeviceName);
			this.Controls.Add(this.button_Register);
			this.Controls.Add(this.button_Load);
			this.Controls.Add(this.button_AllDevices);
			this.Controls.Add(this.groupBox_Entry);
			this.Name = "OPOSRegistryView";
			this.Size = new System.Drawing.Size(580, 410);
			this.groupBox_Entry.ResumeLayout(false);
			this.groupBox_Entry.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label_DeviceName;
		private System.Windows.Forms.TextBox textBox_DeviceName;
		private System.Windows.Forms.Button button_Register;
		private System.Windows.Forms.Button button_Load;
		private System.Windows.Forms.Button button_AllDevices;
		private System.Windows.Forms.GroupBox groupBox_Entry;
		private System.Windows.Forms.Label label_Model;
		private System.Windows.Forms.TextBox textBox_Model;
		private System.Windows.Forms.Label label_Description;
		private System.Windows.Forms.TextBox textBox_Description;
		private System.Windows.Forms.Label label_CharacterRegion;
		private System.Windows.Forms.ComboBox comboBox_CharacterRegion;
		private System.Windows.Forms.Label label_InkType;
		private System.Windows.Forms.ComboBox comboBox_InkType;
		private System.Windows.Forms.CheckBox checkBox_NvBitImage;
		private System.Windows.Forms.Label label_Timeout;
		private System.Windows.Forms.TextBox textBox_Timeout;
		private System.Windows.Forms.Label label_LineWidth;
		private System.Windows.Forms.ComboBox comboBox_LineWidth;
		private System.Windows.Forms.Label label_LogicalNames;
		private System.Windows.Forms.ListBox listBox_LogicalNames;
		private System.Windows.Forms.TextBox textBox_LogicalName;
		private System.Windows.Forms.Button button_AddLogicalName;
		private System.Windows.Forms.Button button_DeleteLogicalName;
		private System.Windows.Forms.Button button_Save;
		private System.Windows.Forms.Button button_ResetDefaults;
	}
}
