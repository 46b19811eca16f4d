using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    /// <summary>
    /// A union: only one of the two layouts is meaningful at a time.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct Anonymous_7a7460d9_d99f_4e9a_9ebb_cdd10c08463d {
        [FieldOffset(0)]
        public Anonymous_865d3c92_fe8c_4ee6_9601_a9eb2536957e Struct1;
        [FieldOffset(0)]
        public Anonymous_1b5f787e_41ca_472c_8595_3484490ffe0c Struct2;
    }
}
