/*
 * Creates the views, presenters, model tables and communication objects the settings function
 * uses. FunctionPresenter and PrinterSettings reach it through Factory.I.
 */
using System;

using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // 创建本功能所用实例的工厂接口
    internal interface IFactory
    {
        IFunctionView New_FunctionView();

        IPrinterSettings New_PrinterSettings(IPrinterConnection applicationSettings);

        /// <summary>
        /// Returns nothing; the presenter stays alive through its subscriptions to the view's
        /// events.
        /// </summary>
        void New_FunctionPresenter(IFunctionView view, IPrinterSettings printerSettings, IPrinterConnection applicationSettings);

        ISetDefaultsWizardView New_SetDefaultsWizardView();

        SetDefaultsWizardPresenter New_SetDefaultsWizardPresenter(System.Windows.Forms.IWin32Window parent, ISetDefaultsWizardView view, IPrinterConnection applicationSettings);

        SelectableSettingFactory New_SelectableSettingFactory(IPrinterConnection applicationSettings);

        FunctionPresenter GetParentPresenter();

        ISettingView New_SettingView();

        /// <summary>
        /// Returned only as IDisposable, because FunctionPresenter only needs to dispose these when
        /// it rebuilds the list.
        /// </summary>
        IDisposable New_SettingPresenter(ISettingView settingView, ISetting setting, Region region);

        ICommunicationFacade New_IOConnectionFacade();

        ISupportEnvironment New_SupportEnvironmentFactory(IPrinterConnection applicationSettings);
    }
}
