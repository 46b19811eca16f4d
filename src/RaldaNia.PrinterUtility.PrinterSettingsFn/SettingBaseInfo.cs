namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// One entry of a model's table: the memory switch group, the bits of the setting within the
    /// group's 16-bit word, and its title. The tables' optional fourth value is taken and not
    /// kept: nothing in this function reads it.
    /// </summary>
    internal class SettingBaseInfo
    {
        private int group;
        private ushort mask;
        private string title;

        public SettingBaseInfo(int group, int mask, string title, int variant = 0)
        {
            this.group = group;
            this.mask = (ushort)mask;
            this.title = title;
        }

        public int Group { get { return group; } }

        public ushort Mask { get { return mask; } }

        public string Title { get { return title; } }

        /// <summary>
        /// True when the setting stands for this entry (same group and mask).
        /// </summary>
        public bool CompareTo(ISetting setting)
        {
            return setting.Group == group && setting.Mask == mask;
        }
    }
}
