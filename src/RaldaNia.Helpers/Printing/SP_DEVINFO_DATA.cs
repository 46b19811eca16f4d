using System;
namespace RaldaNia.Helpers.Printing {
    /// <summary>
    /// cbSize must hold the marshalled size of this struct before it is passed in.
    /// </summary>
    public struct SP_DEVINFO_DATA {
        public uint cbSize;
        public Guid ClassGuid;
        public uint DevInst;
        public IntPtr Reserved;
    }
}
