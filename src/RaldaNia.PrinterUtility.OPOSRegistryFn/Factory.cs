/*
 * Builds the plug-in's OPOS registry objects behind IFactory, reached through the shared static
 * instance I. Each method returns a new view or registration, except the presenter method, which
 * wires a presenter to the given view and returns nothing.
 */
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	internal class Factory : IFactory
	{
		public static IFactory I = new Factory();

		IOPOSRegistryView IFactory.New_OPOSRegistryView()
		{
			return new OPOSRegistryView();
		}

		void IFactory.New_OPOSRegistryPresenter(IOPOSRegistryView view, IPrinterConnection printerConnection)
		{
			// The presenter stays reachable through the view events it subscribes to.
			new OPOSRegistryPresenter(view, printerConnection);
		}

		/// <summary>
		/// The arguments go through unchanged; POSPrinterRegistration decides what addRequest and
		/// overwriteExisting do.
		/// </summary>
		IPOSPrinterRegistration IFactory.New_POSPrinterRegistration(string deviceName, IPrinterConnection printerConnection, bool addRequest, bool overwriteExisting)
		{
			return new POSPrinterRegistration(deviceName, printerConnection, addRequest, overwriteExisting);
		}

		IAllDeviceListView IFactory.New_AllDeviceListView()
		{
			return new AllDeviceListView();
		}
	}
}
