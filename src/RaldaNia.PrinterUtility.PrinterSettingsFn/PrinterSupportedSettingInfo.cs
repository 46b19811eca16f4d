using System.Collections.Generic;

using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// The settings a printer model supports in the connection's emulation, in display order.
    /// </summary>
    internal interface ISupportEnvironment
    {
        List<SettingBaseInfo> SupportedSettings { get; }
    }

    //
    // 各型号设置表（Printer_*）的基类
    internal class PrinterSupportedSettingInfo : ISupportEnvironment
    {
        protected IPrinterConnection printerConnection;

        protected List<SettingBaseInfo> supportedSettings = new List<SettingBaseInfo>();

        List<SettingBaseInfo> ISupportEnvironment.SupportedSettings
        {
            get { return supportedSettings; }
        }
    }
}
