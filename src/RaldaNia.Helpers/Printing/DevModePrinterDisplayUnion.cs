/*
 * Union placing the printer and display DEVMODE field groups at offset zero; only one
 * interpretation applies per device.
 */
using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    [StructLayout(LayoutKind.Explicit)]
    public struct DevModePrinterDisplayUnion {
        [FieldOffset(0)]
        public DevModePrinterFields Struct1;
        [FieldOffset(0)]
        public DevModeDisplayFields Struct2;
    }
}
