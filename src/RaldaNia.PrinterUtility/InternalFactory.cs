using RaldaNia.Helpers.Printing;

namespace RaldaNia.PrinterUtility
{
    internal class InternalFactory : IInternalFactory
    {
        public static IInternalFactory I = new InternalFactory();

        private InternalFactory()
        {
        }

        #region IInternalFactory Members

        IManagedPrinterConnection IInternalFactory.New_PrinterConnection(IMainForm mainForm)
        {
            return new PrinterConnection(mainForm);
        }

        IManagedPrinterConnection IInternalFactory.New_PrinterConnection(string name, IMainForm mainForm)
        {
            return new PrinterConnection(name, mainForm);
        }

        IManagedPrinterConnection IInternalFactory.New_PrinterConnection(PRINTER_INFO_2W printerQueue, IMainForm mainForm)
        {
            return new PrinterConnection(printerQueue, mainForm);
        }

        IMainForm IInternalFactory.New_MainForm()
        {
            return new MainForm();
        }

        IFnSelector IInternalFactory.New_FnSelector()
        {
            return new FnSelector();
        }

        void IInternalFactory.New_MainPresenter(IMainForm mainForm)
        {
            // Returns nothing, and the factory keeps no reference to the presenter.
            new MainPresenter(mainForm);
        }

        void IInternalFactory.New_MainPresenter(IMainForm mainForm, string[] commandLineArguments)
        {
            // Same as the overload above, but the command-line arguments are also passed to the
            // presenter.
            new MainPresenter(mainForm, commandLineArguments);
        }

        IPrinterUtilityFnCollector IInternalFactory.New_PrinterUtilityFnCollector()
        {
            return new PrinterUtilityFnCollector();
        }

        IHelpLauncher IInternalFactory.New_HelpLauncher()
        {
            return new HelpLauncher();
        }

        #endregion
    }
}
