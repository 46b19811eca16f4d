/*
 * Ink type of an entry; the view casts combo indexes straight to these values.
 */
namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	public enum InkRibbon
	{
		Black,
		BlackAndRed,
	}
}
