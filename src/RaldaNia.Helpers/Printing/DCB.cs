namespace RaldaNia.Helpers.Printing {
    /// <summary>
    /// Win32 DCB (28 bytes). The native bit fields (fBinary .. fAbortOnError) share one DWORD,
    /// fBitFields; NativeFlowControlConstants holds values for it, NativeParityConstants for Parity.
    /// StopBits: 0 = 1, 1 = 1.5, 2 = 2 stop bits.
    /// </summary>
    public struct DCB {
        public uint DCBlength;
        public uint BaudRate;
        public uint fBitFields;
        public ushort wReserved;
        public ushort XonLim;
        public ushort XoffLim;
        public byte ByteSize;
        public byte Parity;
        public byte StopBits;
        public byte XonChar;
        public byte XoffChar;
        public byte ErrorChar;
        public byte EofChar;
        public byte EvtChar;
        public ushort wReserved1;
    }
}
