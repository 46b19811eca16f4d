/*
 * Mirror of a Win32 GUID whose Data4 part is marshalled as an inline eight-character string.
 */
using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    public struct GUID {
        public uint Data1;
        public ushort Data2;
        public ushort Data3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=8)]
        public string Data4;
    }
}
