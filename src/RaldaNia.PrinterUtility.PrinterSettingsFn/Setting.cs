/*
 * Pairs one table entry's group, mask and title with its traits and option list. Value starts at
 * the first option, and Changed stays false until selection code sets it.
 */
namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // 一个设置项：组号、掩码、可选值及当前值
    internal class Setting : ISetting
    {
        private SettingBaseInfo info;
        private ITraits traits;
        private IOption[] options;

        public Setting(SettingBaseInfo info, ITraits traits, IOption[] options)
        {
            this.info = info;
            this.traits = traits;
            this.options = options;
            // The options array must have at least one element, or this line throws; the factory's
            // arrays always do, since 1 << 0 is 1.
            Value = options[0];
        }

        public string Title { get { return info.Title; } }

        public int Group { get { return info.Group; } }

        public ushort Mask { get { return info.Mask; } }

        public ITraits Traits { get { return traits; } }

        public IOption[] Options { get { return options; } }

        public IOption Value { get; set; }

        public bool Changed { get; set; }
    }
}
