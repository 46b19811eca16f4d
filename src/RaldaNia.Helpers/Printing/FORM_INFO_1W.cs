/*
 * Level-1 printer form record: flags, form name, paper size and imageable area, passed to AddFormW
 * and SetFormW.
 */
using System;
using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    public struct FORM_INFO_1W {
        public uint Flags;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pName;
        public tagSIZE Size;
        public RECTL ImageableArea;
    }
}
