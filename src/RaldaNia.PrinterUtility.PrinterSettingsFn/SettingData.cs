/*
 * Exposes the settings list through ISettingData and finds a setting by matching base info against
 * each entry.
 */
using System.Collections.Generic;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    partial class SettingData : ISettingData
    {
        List<ISetting> ISettingData.Settings { get { return settings; } }

        ISetting ISettingData.Find(SettingBaseInfo info)
        {
            // List.Find returns the first setting for which info.CompareTo is true, or null when
            // none matches.
            return settings.Find(setting => info.CompareTo(setting));
        }
    }
}
