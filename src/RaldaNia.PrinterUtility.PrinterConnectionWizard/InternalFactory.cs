/*
 * Creates the wizard's panes, views and presenters through one shared instance. Every member is an
 * explicit interface implementation, so it can only be called through IInternalFactory. View
 * methods return a new view. Presenter methods build a presenter from a view and the printer
 * connection and return nothing. The connection is passed through unchanged, so each pane and
 * presenter works on the instance the caller supplied.
 */
using RaldaNia.Helpers.WizardControl;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.PrinterConnectionWizard
{
	internal class InternalFactory : IInternalFactory
	{
		/// <summary>
		/// The private constructor below leaves this field as the only way to get an instance from
		/// outside the class.
		/// </summary>
		public static IInternalFactory I = new InternalFactory();

		private InternalFactory()
		{
		}

		#region IInternalFactory Members

		IWizardPane IInternalFactory.New_PrinterModelPane(bool presentHelp, bool allowCancellation, PrinterUtilityFn.IPrinterConnection printerConnection)
		{
			return new PrinterModelPane(presentHelp, allowCancellation, printerConnection);
		}

		IPrinterModelView IInternalFactory.New_PrinterModelView()
		{
			return new PrinterModelView();
		}

		/// <summary>
		/// The presenter is neither stored nor returned, so the factory keeps no reference to it
		/// after this call.
		/// </summary>
		void IInternalFactory.New_PrinterModelPresenter(IPrinterModelView view, PrinterUtilityFn.IPrinterConnection printerConnection)
		{
			new PrinterModelPresenter(view, printerConnection);
		}

		/// <summary>
		/// previousWizardPane is forwarded as given; the public factory passes null here when it
		/// starts the wizard.
		/// </summary>
		IWizardPane IInternalFactory.New_InterfaceTypePane(bool presentHelp, bool allowCancellation, IWizardPane previousWizardPane, PrinterUtilityFn.IPrinterConnection printerConnection)
		{
			return new InterfaceTypePane(presentHelp, allowCancellation, previousWizardPane, printerConnection);
		}

		IInterfaceTypeView IInternalFactory.New_InterfaceTypeView()
		{
			return new InterfaceTypeView();
		}

		void IInternalFactory.New_InterfaceTypePresenter(IInterfaceTypeView view, PrinterUtilityFn.IPrinterConnection printerConnection)
		{
			new InterfaceTypePresenter(view, printerConnection);
		}

		IParallelPortView IInternalFactory.New_ParallelPortView()
		{
			return new ParallelPortView();
		}

		void IInternalFactory.New_ParallelPortPresenter(IParallelPortView view, PrinterUtilityFn.IPrinterConnection printerConnection)
		{
			new ParallelPortPresenter(view, printerConnection);
		}

		ISerialPortView IInternalFactory.New_SerialPortView()
		{
			return new SerialPortView();
		}

		void IInternalFactory.New_SerialPortPresenter(ISerialPortView view, PrinterUtilityFn.IPrinterConnection printerConnection)
		{
			new SerialPortPresenter(view, printerConnection);
		}

		INetworkPortView IInternalFactory.New_NetworkPortView()
		{
			return new NetworkPortView();
		}

		void IInternalFactory.New_NetworkPortPresenter(INetworkPortView view, PrinterUtilityFn.IPrinterConnection printerConnection)
		{
			new NetworkPortPresenter(view, printerConnection);
		}

		/// <summary>
		/// Unlike the port views, this input takes a mode flag and a message instead of a printer
		/// connection.
		/// </summary>
		ITemporaryIPAddressInput IInternalFactory.New_TemporaryIPAddressInput(bool isExtensionMode, string extensionMessage)
		{
			return new TemporaryIPAddressInput(isExtensionMode, extensionMessage);
		}

		/// <summary>
		/// Takes a parent window instead of a printer connection, and pairs with the input created
		/// by the method above.
		/// </summary>
		void IInternalFactory.New_TemporaryIPAddressInputPresenter(IWin32Window parent, ITemporaryIPAddressInput view)
		{
			new TemporaryIPAddressInputPresenter(parent, view);
		}

		IUSBPortView IInternalFactory.New_USBPortView()
		{
			return new USBPortView();
		}

		void IInternalFactory.New_USBPortPresenter(IUSBPortView view, PrinterUtilityFn.IPrinterConnection printerConnection)
		{
			new USBPortPresenter(view, printerConnection);
		}

		#endregion
	}
}
