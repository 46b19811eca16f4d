/*
 * Sequential Unicode mirror of the Win32 DEVMODEW structure, holding printer or display device
 * settings.
 */
using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct DEVMODEW {
        /// <summary>
        /// Inline fixed buffer of 32 characters, matching the native array rather than a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public string dmDeviceName;
        public ushort dmSpecVersion;
        public ushort dmDriverVersion;
        /// <summary>
        /// Size in bytes of this public part; dmDriverExtra counts driver-specific bytes that
        /// follow it in native memory.
        /// </summary>
        public ushort dmSize;
        public ushort dmDriverExtra;
        public uint dmFields;
        /// <summary>
        /// Printer fields and display fields share these bytes; only the group that matches the
        /// device kind is meaningful.
        /// </summary>
        public DevModePrinterDisplayUnion Union1;
        public short dmColor;
        public short dmDuplex;
        public short dmYResolution;
        public short dmTTOption;
        public short dmCollate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=32)]
        public string dmFormName;
        public ushort dmLogPixels;
        public uint dmBitsPerPel;
        public uint dmPelsWidth;
        public uint dmPelsHeight;
        /// <summary>
        /// dmDisplayFlags and dmNup occupy the same four bytes.
        /// </summary>
        public DevModeDisplayFlagsNupUnion Union2;
        public uint dmDisplayFrequency;
        public uint dmICMMethod;
        public uint dmICMIntent;
        public uint dmMediaType;
        public uint dmDitherType;
        public uint dmReserved1;
        public uint dmReserved2;
        public uint dmPanningWidth;
        public uint dmPanningHeight;
    }
}
