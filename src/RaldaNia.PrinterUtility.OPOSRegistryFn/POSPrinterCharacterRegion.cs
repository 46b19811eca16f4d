namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Character region of an OPOS POSPrinter entry. Cpp is the name OPOSValues gives the normal
	/// (non-Japanese) region, so both names share one value.
	/// </summary>
	public enum POSPrinterCharacterRegion
	{
		Normal,
		Cpp = Normal,
		Japan,
	}
}
