namespace RaldaNia.Helpers.CRC
{
    /// <summary>
    /// Checksums in the text form a printer reports them: one character per byte of the value,
    /// most significant byte first (char codes 0 to 255).
    /// </summary>
    public static class CRCCalculator
    {
        public enum CRC_TYPE
        {
            /// <summary>
            /// CRC-32 (IEEE 802.3: reflected polynomial 0xEDB88320, initial value and final XOR
            /// 0xFFFFFFFF); four characters.
            /// </summary>
            CRC_32
        }

        public static string CalculateCRC(CRC_TYPE type, byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            crc ^= 0xFFFFFFFF;
            return new string(new char[] { (char)(crc >> 24), (char)((crc >> 16) & 0xFF), (char)((crc >> 8) & 0xFF), (char)(crc & 0xFF) });
        }
    }
}
