/*
 * Windows Forms control behind IOPOSRegistryView. Each button click and each combo
 * SelectedIndexChanged raises a parameterless event, but only if something has subscribed. The
 * interface members read and write the controls directly, and the control keeps no state beyond
 * the message box provider. Combo indexes are cast straight to POSPrinterCharacterRegion and
 * InkRibbon, so the items added in the constructor must stay in enum order.
 */
using System;
using System.Windows.Forms;
using RaldaNia.Helpers.MsgBox;
using RaldaNia.PrinterUtility.OPOSRegistryFn.Properties;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	internal partial class OPOSRegistryView : UserControl, IOPOSRegistryView
	{
		private IMsgBoxProvider msgBoxProvider = RaldaNia.Helpers.MsgBox.Factory.I.New_MsgBoxProvider();

		public OPOSRegistryView()
		{
			InitializeComponent();
			// Item order follows the enum values.
			comboBox_CharacterRegion.Items.AddRange(new object[] { Resources.Region_Normal, Resources.Region_Japan });
			comboBox_InkType.Items.AddRange(new object[] { Resources.Ink_Black, Resources.Ink_BlackAndRed });
		}

		public event Action RegisterRequested;
		public event Action LoadRequested;
		public event Action SaveRequested;
		public event Action ResetDefaultsRequested;
		public event Action AddLogicalNameRequested;
		public event Action DeleteLogicalNameRequested;
		public event Action AllDevicesRequested;
		public event Action CharacterRegionChanged;
		public event Action InkTypeChanged;

		private void button_Register_Click(object sender, EventArgs e)
		{
			if (this.RegisterRequested != null) { this.RegisterRequested(); }
		}

		private void button_Load_Click(object sender, EventArgs e)
		{
			if (this.LoadRequested != null) { this.LoadRequested(); }
		}

		private void button_Save_Click(object sender, EventArgs e)
		{
			if (this.SaveRequested != null) { this.SaveRequested(); }
		}

		private void button_ResetDefaults_Click(object sender, EventArgs e)
		{
			if (this.ResetDefaultsRequested != null) { this.ResetDefaultsRequested(); }
		}

		private void button_AddLogicalName_Click(object sender, EventArgs e)
		{
			if (this.AddLogicalNameRequested != null) { this.AddLogicalNameRequested(); }
		}

		private void button_DeleteLogicalName_Click(object sender, EventArgs e)
		{
			if (this.DeleteLogicalNameRequested != null) { this.DeleteLogicalNameRequested(); }
		}

		private void button_AllDevices_Click(object sender, EventArgs e)
		{
			if (this.AllDevicesRequested != null) { this.AllDevicesRequested(); }
		}

		/// <summary>
		/// This fires for SelectedIndex set from code as well as for user picks, which is why the
		/// presenter guards with its showing flag.
		/// </summary>
		private void comboBox_CharacterRegion_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.CharacterRegionChanged != null) { this.CharacterRegionChanged(); }
		}

		private void comboBox_InkType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.InkTypeChanged != null) { this.InkTypeChanged(); }
		}

		Control IOPOSRegistryView.View => this;

		string IOPOSRegistryView.DeviceName
		{
			get { return textBox_DeviceName.Text; }
			set { textBox_DeviceName.Text = value; }
		}

		bool IOPOSRegistryView.EntryEnabled
		{
			// Disabling the group box also disables every control inside it, including Save, Reset
			// Defaults and both logical-name buttons.
			set { groupBox_Entry.Enabled = value; }
		}

		string IOPOSRegistryView.Model
		{
			get { return textBox_Model.Text; }
			set { textBox_Model.Text = value; }
		}

		string IOPOSRegistryView.Description
		{
			get { return textBox_Description.Text; }
			set { textBox_Description.Text = value; }
		}

		POSPrinterCharacterRegion IOPOSRegistryView.CharacterRegion
		{
			// With no selection SelectedIndex is -1, and the cast yields a value outside the
			// declared ones; setting an index past the item count throws
			// ArgumentOutOfRangeException.
			get { return (POSPrinterCharacterRegion)comboBox_CharacterRegion.SelectedIndex; }
			set { comboBox_CharacterRegion.SelectedIndex = (int)value; }
		}

		InkRibbon IOPOSRegistryView.InkType
		{
			get { return (InkRibbon)comboBox_InkType.SelectedIndex; }
			set { comboBox_InkType.SelectedIndex = (int)value; }
		}

		bool IOPOSRegistryView.NvBitImage
		{
			get { return checkBox_NvBitImage.Checked; }
			set { checkBox_NvBitImage.Checked = value; }
		}

		bool IOPOSRegistryView.NvBitImageEnabled
		{
			set { checkBox_NvBitImage.Enabled = value; }
		}

		string IOPOSRegistryView.TimeOut
		{
			get { return textBox_Timeout.Text; }
			set { textBox_Timeout.Text = value; }
		}

		string IOPOSRegistryView.LineWidth
		{
			// For a drop-down list with no selection the text is empty. The setter uses IndexOf,
			// so a value not in the list gives -1 and clears the selection.
			get { return comboBox_LineWidth.Text; }
			set { comboBox_LineWidth.SelectedIndex = comboBox_LineWidth.Items.IndexOf(value); }
		}

		void IOPOSRegistryView.ListLineWidths(string[] lineWidths)
		{
			comboBox_LineWidth.Items.Clear();
			comboBox_LineWidth.Items.AddRange(lineWidths);
			// An empty list disables the combo, as for models with no accepted widths.
			comboBox_LineWidth.Enabled = lineWidths.Length > 0;
		}

		void IOPOSRegistryView.ListLogicalNames(string[] logicalNames)
		{
			// Replaces the whole list each time, so the presenter can pass the entry's current
			// names after every change.
			listBox_LogicalNames.Items.Clear();
			listBox_LogicalNames.Items.AddRange(logicalNames);
		}

		string IOPOSRegistryView.NewLogicalName
		{
			get { return textBox_LogicalName.Text; }
			set { textBox_LogicalName.Text = value; }
		}

		/// <summary>
		/// Null when no item is selected; the presenter's delete handler relies on this.
		/// </summary>
		string IOPOSRegistryView.SelectedLogicalName => (string)listBox_LogicalNames.SelectedItem;

		DialogResult IOPOSRegistryView.ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// This control is the owner and the function title is the caption.
			return msgBoxProvider.Show(this, text, Resources.FnTitle, buttons, icon);
		}
	}
}
