using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    /// <summary>
    /// Both fields sit at offset 0, so writing one overwrites the other.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Anonymous_084dbe97_5806_4c28_a299_ed6037f61d90 {
        [FieldOffset(0)]
        public uint dmDisplayFlags;
        [FieldOffset(0)]
        public uint dmNup;
    }
}
