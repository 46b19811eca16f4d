namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Port lookups of spooler queues.
	/// </summary>
	internal static class PrinterPortManager
	{
		/// <summary>
		/// The port a print queue prints to, e.g. "USB001".
		/// </summary>
		public static string GetPortName(string printerName)
		{
			return RaldaNia.Helpers.Printing.Factory.I.New_WindowsPrintingToolbox().GetPrinter(printerName).pPortName;
		}
	}
}
