/*
 * Win32 64-bit time value stored as low and high 32-bit halves.
 */
namespace RaldaNia.Helpers.Printing {
    public struct FILETIME {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }
}
