using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	internal interface IFactory
	{
		IOPOSRegistryView New_OPOSRegistryView();
		void New_OPOSRegistryPresenter(IOPOSRegistryView view, IPrinterConnection printerConnection);
		/// <summary>
		/// addRequest false loads an existing entry; true creates it (see POSPrinterRegistration).
		/// </summary>
		IPOSPrinterRegistration New_POSPrinterRegistration(string deviceName, IPrinterConnection printerConnection, bool addRequest, bool overwriteExisting);
		IAllDeviceListView New_AllDeviceListView();
	}
}
