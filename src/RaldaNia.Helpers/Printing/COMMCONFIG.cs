/*
 * Sequential Unicode mirror of the Win32 COMMCONFIG structure, passed by reference to the default
 * comm config calls in INativeMethods.
 */
using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct COMMCONFIG {
        public uint dwSize;
        public ushort wVersion;
        public ushort wReserved;
        public DCB dcb;
        public uint dwProviderSubType;
        public uint dwProviderOffset;
        public uint dwProviderSize;
        /// <summary>
        /// Inlined as a one-character buffer, standing for the first element of the native
        /// variable-length provider data.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=1)]
        public string wcProviderData;
    }
}
