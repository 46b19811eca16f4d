using System.Collections.Generic;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Character-set region of the printer: single-byte or double-byte (Asian) characters. The
    /// setting whose traits say RegionSetting chooses it.
    /// </summary>
    internal enum Region
    {
        Sbcs,
        Dbcs
    }

    /// <summary>
    /// When a setting is shown: Hidden settings never; settings with RegionDependency only where
    /// Enable(region) is true.
    /// </summary>
    internal interface ITraits
    {
        bool JapaneseOnlySupport { get; }
        bool Hidden { get; set; }
        bool RegionSetting { get; }
        bool RegionDependency { get; }
        bool Enable(Region region);
        ITraits Copy { get; }
    }

    /// <summary>
    /// One value of a setting; its id holds the setting's bits in place within the group word.
    /// </summary>
    internal interface IOption
    {
        string Name { get; }
        bool IsIdMatchFor(ushort testId);
        ushort GetPositiveBits(ushort bitMask);
        ushort GetNegativeBits(ushort bitMask);
    }

    /// <summary>
    /// One printer setting: the bits Mask of memory switch Group, with the option it holds now.
    /// </summary>
    internal interface ISetting
    {
        string Title { get; }
        int Group { get; }
        ushort Mask { get; }
        ITraits Traits { get; }
        IOption[] Options { get; }
        IOption Value { get; set; }
        /// <summary>
        /// Set when the user chose another option; cleared when the settings are read or sent.
        /// </summary>
        bool Changed { get; set; }
    }

    /// <summary>
    /// The settings read from the printer.
    /// </summary>
    internal interface ISettingData
    {
        List<ISetting> Settings { get; }
        ISetting Find(SettingBaseInfo info);
    }
}
