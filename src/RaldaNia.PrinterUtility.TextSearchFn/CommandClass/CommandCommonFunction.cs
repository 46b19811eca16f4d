namespace RaldaNia.PrinterUtility.TextSearchFn.CommandClass
{
    static class CommandCommonFunction
    {
        /// <summary>
        /// The description of a row (its parameter's text) in the Language's code page.
        /// </summary>
        public static byte[] CommentOut(string text, Language codepage)
        {
            return new TextWithHexDecimal(codepage).GetBytes(text);
        }
    }
}
