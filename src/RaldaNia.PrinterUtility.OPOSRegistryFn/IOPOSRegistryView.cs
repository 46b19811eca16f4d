using System;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// The plug-in's page: a device name with its entry's values and logical names.
	/// </summary>
	internal interface IOPOSRegistryView
	{
		Control View { get; }
		event Action RegisterRequested;
		event Action LoadRequested;
		event Action SaveRequested;
		event Action ResetDefaultsRequested;
		event Action AddLogicalNameRequested;
		event Action DeleteLogicalNameRequested;
		event Action AllDevicesRequested;
		event Action CharacterRegionChanged;
		event Action InkTypeChanged;
		string DeviceName { get; set; }
		/// <summary>
		/// Whether the entry's fields, logical names, Save and Reset defaults can be used.
		/// </summary>
		bool EntryEnabled { set; }
		string Model { get; set; }
		string Description { get; set; }
		POSPrinterCharacterRegion CharacterRegion { get; set; }
		InkRibbon InkType { get; set; }
		bool NvBitImage { get; set; }
		bool NvBitImageEnabled { set; }
		string TimeOut { get; set; }
		string LineWidth { get; set; }
		/// <summary>
		/// The widths LineWidth can be chosen from; an empty list disables the box, and LineWidth stays "".
		/// </summary>
		void ListLineWidths(string[] lineWidths);
		void ListLogicalNames(string[] logicalNames);
		string NewLogicalName { get; set; }
		/// <summary>
		/// null when none is selected.
		/// </summary>
		string SelectedLogicalName { get; }
		DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon);
	}
}
