/*
 * Pairs a display name with one or two 16-bit ids: either id counts as a match, but only the
 * primary id supplies the bits extracted under a caller's mask.
 */
namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    //
    // 级别值，并可产生 设置值
    internal class Option : IOption
    {
        private string optionName;
        private ushort primaryId;
        private ushort secondaryId;
        /// <summary>
        /// With one id both slots hold it, so IsIdMatchFor accepts only that value.
        /// </summary>
        public Option(string optionName, ushort id)
        {
            this.optionName = optionName;
            this.primaryId = id;
            this.secondaryId = id;
        }

        public Option(string optionName, ushort primaryId, ushort secondaryId)
        {
            this.optionName = optionName;
            this.primaryId = primaryId;
            this.secondaryId = secondaryId;
        }

        #region IOption 成员

        string IOption.Name
        {
            get { return optionName; }
        }

        bool IOption.IsIdMatchFor(ushort testId)
        {
            if ((primaryId != testId) && (secondaryId != testId))
            {
                return false;
            }
            return true;
        }

        // 元素值 与 掩码值 进行 与操作
        ushort IOption.GetPositiveBits(ushort bitMask)
        {
            return (ushort)(primaryId & bitMask);
        }

        // （元素值 取反后）与 掩码值 进行 与操作
        ushort IOption.GetNegativeBits(ushort bitMask)
        {
            // E.g. primaryId 0x0005, mask 0x0007: ~ yields an int with high bits set, the mask
            // clears them, giving 0x0002; GetPositiveBits gives 0x0005.
            return (ushort)(~primaryId & bitMask);
        }

        #endregion
    }
}
