namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Which OPOS device kind the model name is mapped for (OPOSValues.MapModel).
	/// </summary>
	public enum TargetDevice
	{
		POSPrinter,
		SurePOS,
	}
}
