using System.Collections.Generic;

using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.PrinterSettingsFn.Properties;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // 根据设置表的一项产生可选择的设置
    internal class SelectableSettingFactory
    {
        /// <summary>
        /// The options depend on the table entry alone, not on the connection.
        /// </summary>
        public SelectableSettingFactory(IPrinterConnection printerConnection) { }

        /// <summary>
        /// A setting for one table entry. Its options are every value the mask allows, named by
        /// the value of the field (0, 1, 2, ...); option 0 (all bits clear) is the default.
        /// </summary>
        public ISetting New_Setting(SettingBaseInfo info)
        {
            List<int> bits = new List<int>();
            for (int bit = 0; bit < 16; bit++)
            {
                if ((info.Mask & (1 << bit)) != 0)
                {
                    bits.Add(bit);
                }
            }
            IOption[] options = new IOption[1 << bits.Count];
            for (int value = 0; value < options.Length; value++)
            {
                int id = 0;
                for (int i = 0; i < bits.Count; i++)
                {
                    if ((value & (1 << i)) != 0)
                    {
                        id |= 1 << bits[i];
                    }
                }
                options[value] = new Option(value.ToString(), (ushort)id);
            }
            return new Setting(info, TraitsFor(info.Title).Copy, options);
        }

        /// <summary>
        /// The Asian character setting chooses the region; Japanese-only and double-byte settings
        /// show for Dbcs, code page and international characters for Sbcs; the rest always.
        /// </summary>
        private static ITraits TraitsFor(string title)
        {
            if (title == Resources.Setting0_AsianCharacter_Title)
            {
                return Traits.RegionSettingTraits;
            }
            if (title == Resources.Setting0_SJIS_Kanji_Title || title == Resources.Setting0_Jp_Encoding_Title)
            {
                return Traits.JpOnlySupportTraits;
            }
            if (title == Resources.Setting3_Kanji_Character_Size_Title)
            {
                return Traits.DependRegionDbcsEnableTraits;
            }
            if (title == Resources.Setting3_CodePage_Title || title == Resources.Setting1_International_Chr_Title)
            {
                return Traits.DependRegionSbcsEnableTraits;
            }
            return Traits.StandardTraits;
        }
    }
}
