/*
 * Declares the operations the presenter performs on one printer's device entry: reading and
 * changing its logical names and settings, writing it with SaveRegistration, and restoring it with
 * ResetDefaults.
 */
namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// One printer's OPOS POSPrinter registry entry (POSPrinterRegistration).
	/// </summary>
	internal interface IPOSPrinterRegistration
	{
		string[] GetLogicalNames();
		void AddLogicalName(string logicalName);
		void DeleteLogicalName(string logicalName);
		string DeviceName { get; }
		string Model { get; set; }
		string Description { get; set; }
		POSPrinterCharacterRegion CharacterRegion { get; set; }
		InkRibbon InkType { get; set; }
		bool CapRecNvBitImage { get; set; }
		uint TimeOut { get; set; }
		uint RecLineWidth { get; set; }
		void SaveRegistration();
		void ResetDefaults();
	}
}
