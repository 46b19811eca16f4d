using System.Collections.Generic;

using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    internal interface IPrinterSettings
    {
        /// <summary>
        /// The model's settings with the values last read (empty until Read).
        /// </summary>
        List<ISetting> Settings { get; }

        /// <summary>
        /// Dbcs when the region setting holds a set bit, else Sbcs.
        /// </summary>
        Region Region { get; }

        /// <summary>
        /// Lists the settings of the model's table for the connection's emulation and reads their
        /// values from the printer.
        /// </summary>
        void Read();

        /// <summary>
        /// Writes the changed settings to the printer.
        /// </summary>
        void Send();

        /// <summary>
        /// Puts every listed setting back to its default (option 0) and writes them all.
        /// </summary>
        void SetDefaults();
    }

    //
    // 打印机设置：设置表、从打印机读出的值及写入
    internal class PrinterSettings : IPrinterSettings
    {
        private IPrinterConnection printerConnection;
        private ISettingData settingData;

        public PrinterSettings(IPrinterConnection printerConnection, SettingData settingData)
        {
            this.printerConnection = printerConnection;
            this.settingData = settingData;
        }

        public List<ISetting> Settings { get { return settingData.Settings; } }

        public Region Region
        {
            get
            {
                foreach (ISetting setting in settingData.Settings)
                {
                    if (setting.Traits.RegionSetting && setting.Value.GetPositiveBits(setting.Mask) != 0)
                    {
                        return Region.Dbcs;
                    }
                }
                return Region.Sbcs;
            }
        }

        public void Read()
        {
            List<SettingBaseInfo> table = Factory.I.New_SupportEnvironmentFactory(printerConnection).SupportedSettings;
            SelectableSettingFactory settingFactory = Factory.I.New_SelectableSettingFactory(printerConnection);
            List<int> groups = new List<int>();
            foreach (SettingBaseInfo info in table)
            {
                if (!groups.Contains(info.Group))
                {
                    groups.Add(info.Group);
                }
            }
            Dictionary<int, ushort> words = Factory.I.New_IOConnectionFacade().ReadMemorySwitches(printerConnection, groups);

            List<ISetting> settings = new List<ISetting>();
            foreach (SettingBaseInfo info in table)
            {
                // A setting read before keeps its object, so views bound to it stay valid.
                ISetting setting = settingData.Find(info);
                if (setting == null)
                {
                    setting = settingFactory.New_Setting(info);
                }
                ushort bits = (ushort)(words[info.Group] & info.Mask);
                foreach (IOption option in setting.Options)
                {
                    if (option.IsIdMatchFor(bits))
                    {
                        setting.Value = option;
                    }
                }
                setting.Changed = false;
                settings.Add(setting);
            }
            settingData.Settings.Clear();
            settingData.Settings.AddRange(settings);
        }

        public void Send()
        {
            // group -> { bits to set, bits to clear }
            Dictionary<int, ushort[]> changes = new Dictionary<int, ushort[]>();
            foreach (ISetting setting in settingData.Settings)
            {
                if (!setting.Changed)
                {
                    continue;
                }
                if (!changes.ContainsKey(setting.Group))
                {
                    changes[setting.Group] = new ushort[2];
                }
                changes[setting.Group][0] |= setting.Value.GetPositiveBits(setting.Mask);
                changes[setting.Group][1] |= setting.Value.GetNegativeBits(setting.Mask);
            }
            if (changes.Count > 0)
            {
                Factory.I.New_IOConnectionFacade().WriteMemorySwitches(printerConnection, changes);
            }
            foreach (ISetting setting in settingData.Settings)
            {
                setting.Changed = false;
            }
        }

        public void SetDefaults()
        {
            if (settingData.Settings.Count == 0)
            {
                Read();
            }
            foreach (ISetting setting in settingData.Settings)
            {
                setting.Value = setting.Options[0];
                setting.Changed = true;
            }
            Send();
        }
    }
}
