/*
 * Builds the printer connection wizard through one shared instance. The wizard is initialized with
 * the interface-type pane, built with no previous pane and the caller's connection.
 */
using RaldaNia.Helpers.WizardControl;

using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
	public class Factory : IFactory
	{

		public static IFactory I = new Factory();
				
		private Factory()
		{
		}
		
		
		IWizard IFactory.New_PrinterConnectionWizard(bool presentHelp, bool allowCancellation, PrinterUtilityFn.IPrinterConnection printerConnection)
		{
			IWizard wizard = new Wizard();
			// Passing null for the previous pane means no earlier pane is linked to this one.
			wizard.Initialize(InternalFactory.I.New_InterfaceTypePane(presentHelp, allowCancellation, null, printerConnection));
			return wizard;
		}
	}
}
