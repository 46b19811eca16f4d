/*
 * Plugs the OPOS registration page into the printer utility host. Initialize refuses models for
 * which OPOSValues.MapDeviceClass returns null by throwing FunctionNotSupportedException.
 * Otherwise it creates the view and a presenter bound to it, and keeps the view's control for
 * Display. The other members return fixed resources, the help path, the assembly version and
 * display rank 120.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
	/// <summary>
	/// Plug-in entry point: registers the connected printer as an OPOS POSPrinter device.
	/// </summary>
	public class OPOSRegistryFn : IPrinterUtilityFn
	{
		/// <summary>
		/// Null until Initialize succeeds.
		/// </summary>
		private Control display;

		#region IPrinterUtilityFn Members

		void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
		{
			// Only models with an OPOS device class can be registered.
			if (OPOSValues.MapDeviceClass(printerConnection.PrinterModel, POSPrinterCharacterRegion.Normal) == null)
			{
				throw new FunctionNotSupportedException();
			}
			IOPOSRegistryView view = Factory.I.New_OPOSRegistryView();
			// The presenter is not stored here; its constructor subscribes it to the view's
			// events, so the view's delegates keep it reachable.
			Factory.I.New_OPOSRegistryPresenter(view, printerConnection);
			display = view.View;
		}

		Image IPrinterUtilityFn.Icon
		{
			get { return Properties.Resources.Image_UtilityFnIcon; }
		}

		string IPrinterUtilityFn.Title
		{
			get { return Properties.Resources.FnTitle; }
		}

		string IPrinterUtilityFn.Description
		{
			get { return Properties.Resources.FnDescription; }
		}

		Control IPrinterUtilityFn.Display
		{
			get { return display; }
		}

		string IPrinterUtilityFn.Help
		{
			get { return @"OPOSRegistry\index.htm"; }
		}

		Version IPrinterUtilityFn.Version
		{
			get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
		}

		int IPrinterUtilityFn.DisplayOrderRank
		{
			get { return 120; }
		}

		#endregion
	}
}
