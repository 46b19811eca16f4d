using System;
using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    /// <summary>
    /// DesiredAccess takes the NativeConstants access rights (PRINTER_ACCESS_USE, PRINTER_ALL_ACCESS, ...).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
    public struct PRINTER_DEFAULTSW {
        public string pDatatype;
        public IntPtr pDevMode;
        public uint DesiredAccess;
    }
}
