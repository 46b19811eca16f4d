namespace RaldaNia.PrinterUtility.TextSearchFn.CommandClass
{
    /// <summary>
    /// Encodes text in the code page the Language picks; every character, control characters
    /// included, is encoded as it stands.
    /// </summary>
    class TextWithHexDecimal
    {
        private Language codepage;

        public TextWithHexDecimal(Language codepage)
        {
            this.codepage = codepage;
        }

        public byte[] GetBytes(string text)
        {
            return codepage.GetBytes(text);
        }
    }
}
