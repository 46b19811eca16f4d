/*
 * Explicit-layout union: both fields sit at offset zero, so writing one overwrites the other.
 */
using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    [StructLayout(LayoutKind.Explicit)]
    public struct DevModeDisplayFlagsNupUnion {
        [FieldOffset(0)]
        public uint dmDisplayFlags;
        [FieldOffset(0)]
        public uint dmNup;
    }
}
