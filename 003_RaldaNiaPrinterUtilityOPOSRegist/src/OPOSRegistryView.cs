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
			button_Register.Click += (s, e) => RegisterRequested?.Invoke();
			button_Load.Click += (s, e) => LoadRequested?.Invoke();
			button_Save.Click += (s, e) => SaveRequested?.Invoke();
			button_ResetDefaults.Click += (s, e) => ResetDefaultsRequested?.Invoke();
			button_AddLogicalName.Click += (s, e) => AddLogicalNameRequested?.Invoke();
			button_DeleteLogicalName.Click += (s, e) => DeleteLogicalNameRequested?.Invoke();
			button_AllDevices.Click += (s, e) => AllDevicesRequested?.Invoke();
			comboBox_CharacterRegion.SelectedIndexChanged += (s, e) => CharacterRegionChanged?.Invoke();
			comboBox_InkType.SelectedIndexChanged += (s, e) => InkTypeChanged?.Invoke();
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

		Control IOPOSRegistryView.View => this;

		string IOPOSRegistryView.DeviceName
		{
			get { return textBox_DeviceName.Text; }
			set { textBox_DeviceName.Text = value; }
		}

		bool IOPOSRegistryView.EntryEnabled
		{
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
			get { return comboBox_LineWidth.Text; }
			set { comboBox_LineWidth.SelectedIndex = comboBox_LineWidth.Items.IndexOf(value); }
		}

		void IOPOSRegistryView.ListLineWidths(string[] lineWidths)
		{
			comboBox_LineWidth.Items.Clear();
			comboBox_LineWidth.Items.AddRange(lineWidths);
			comboBox_LineWidth.Enabled = lineWidths.Length > 0;
		}

		void IOPOSRegistryView.ListLogicalNames(string[] logicalNames)
		{
			listBox_LogicalNames.Items.Clear();
			listBox_LogicalNames.Items.AddRange(logicalNames);
		}

		string IOPOSRegistryView.NewLogicalName
		{
			get { return textBox_LogicalName.Text; }
			set { textBox_LogicalName.Text = value; }
		}

		string IOPOSRegistryView.SelectedLogicalName => (string)listBox_LogicalNames.SelectedItem;

		DialogResult IOPOSRegistryView.ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return msgBoxProvider.Show(this, text, Resources.FnTitle, buttons, icon);
		}
	}
}
