using System;

using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // IFactory 实现，用于创建各种实例，对外不可见
    internal class Factory : IFactory
    {
        /// <summary>
        /// Holds the presenter built by the latest New_FunctionPresenter call; null until that
        /// call, and each further call replaces it.
        /// </summary>
        public FunctionPresenter fncPresenter = null;

        private Factory() { }

        #region IFactory 成员

        //
        // 创建 IFunctionView的实例
        IFunctionView IFactory.New_FunctionView()
        {
            return new FunctionView();
        }

        //
        // 创建 IPrinterSettings 的实例
        IPrinterSettings IFactory.New_PrinterSettings(IPrinterConnection applicationSettings)
        {
            // Each call pairs the connection with a fresh SettingData, so settings objects made
            // here never share one.
            return new PrinterSettings(applicationSettings, new SettingData());
        }

        //
        // 创建 FunctionPresenter 的实例
        void IFactory.New_FunctionPresenter(IFunctionView view, IPrinterSettings printerSettings, IPrinterConnection applicationSettings)
        {
            // Stored rather than returned; callers fetch it afterwards with GetParentPresenter.
            fncPresenter = new FunctionPresenter(view, printerSettings, applicationSettings);
        }

        //
        // 创建 ISetDefaultsWizardView 的实例
        ISetDefaultsWizardView IFactory.New_SetDefaultsWizardView()
        {
            return new SetDefaultsWizardView();
        }

        // 创建 SetDefaultsWizardPresenter 的实例
        SetDefaultsWizardPresenter IFactory.New_SetDefaultsWizardPresenter(System.Windows.Forms.IWin32Window parent, ISetDefaultsWizardView view, IPrinterConnection applicationSettings)
        {
            return new SetDefaultsWizardPresenter(parent, view, applicationSettings);
        }

        //
        // 创建 SelectableSettingFactory 的实例
        SelectableSettingFactory IFactory.New_SelectableSettingFactory(IPrinterConnection applicationSettings)
        {
            return new SelectableSettingFactory(applicationSettings);
        }

        //
        // 获取 FunctionPresenter 实例的引用
        FunctionPresenter IFactory.GetParentPresenter()
        {
            return fncPresenter;
        }

        //
        // 创建 ISettingView 的实例
        ISettingView IFactory.New_SettingView()
        {
            return new SettingView();
        }

        //
        // 创建 SettingPresenter 的实例
        IDisposable IFactory.New_SettingPresenter(ISettingView settingView, RaldaNia.PrinterUtility.PrinterSettingsFn.ISetting setting, Region region)
        {
            return new SettingPresenter(settingView, setting, region);
        }

        ICommunicationFacade IFactory.New_IOConnectionFacade()
        {
            return new CommunicationFacade();
        }

        ISupportEnvironment IFactory.New_SupportEnvironmentFactory(IPrinterConnection applicationSettings)
        {
            // Chooses the supported-settings class from the connection's PrinterModel; a null
            // connection throws NullReferenceException here.
            switch (applicationSettings.PrinterModel)
            {
            case PrinterModel.FVP10:
                return new Printer_FVP10(applicationSettings);

            case PrinterModel.TSP800II:
                return new Printer_TSP800II(applicationSettings);

            case PrinterModel.TSP700II:
                return new Printer_TSP700II(applicationSettings);

            // Several models map onto one class, e.g. both TSP650 and TSP650II get Printer_TSP650.
            case PrinterModel.TSP650:
            case PrinterModel.TSP650II:
                return new Printer_TSP650(applicationSettings);

            case PrinterModel.SP500_TearBar:
            case PrinterModel.SP522:
                return new Printer_SP500(applicationSettings);

            case PrinterModel.SP700_TearBar_9w:
            case PrinterModel.SP700_Cutter_9w:
            case PrinterModel.SP743:
            case PrinterModel.FT10_SP742:
                return new Printer_SP700(applicationSettings);

            case PrinterModel.BSC10:
            case PrinterModel.BSC10_Swiss:
                return new Printer_BSC10(applicationSettings);

            case PrinterModel.TUP500:
                return new Printer_TUP500(applicationSettings);

            // TUP592 and TUP992 get the withPresenter variants rather than the plain TUP500 and
            // TUP900 classes.
            case PrinterModel.TUP592:
                return new Printer_TUP500withPresenter(applicationSettings);

            case PrinterModel.TUP900:
                return new Printer_TUP900(applicationSettings);

            case PrinterModel.TUP992:
                return new Printer_TUP900withPresenter(applicationSettings);

            // Any model not listed above, including newly added enum values, gets the TSP700II
            // settings without any error.
            default:
                return new Printer_TSP700II(applicationSettings);
            }
        }

        #endregion

        /// <summary>
        /// Created once with the class; the explicit interface methods are reachable only through
        /// an IFactory-typed reference like this one.
        /// </summary>
        public static IFactory I = new Factory();
    }

}
