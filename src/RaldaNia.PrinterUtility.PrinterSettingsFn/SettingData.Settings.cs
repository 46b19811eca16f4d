/*
 * Part of SettingData holding its settings list, which starts empty.
 */
using System.Collections.Generic;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    partial class SettingData
    {
        private List<ISetting> settings = new List<ISetting>();

        public SettingData() { }
    }
}
