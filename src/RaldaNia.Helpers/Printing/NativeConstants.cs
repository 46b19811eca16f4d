/*
 * Holds Win32 numeric values for native printer, spooler and device-setup calls: enumeration
 * flags, access rights, error codes, file-open modes, form kinds and device property codes.
 */
using System;

namespace RaldaNia.Helpers.Printing
{
    public class NativeConstants
    {
        public const Int32 PRINTER_ENUM_LOCAL = 2;
        public const Int32 ERROR_INSUFFICIENT_BUFFER = 122;
        /// <summary>
        /// Equals STANDARD_RIGHTS_REQUIRED, PRINTER_ACCESS_ADMINISTER and PRINTER_ACCESS_USE
        /// combined: 0xf0000 | 0x4 | 0x8 = 0xf000c.
        /// </summary>
        public const Int32 PRINTER_ALL_ACCESS = 0xf000c;
        public const Int32 STANDARD_RIGHTS_REQUIRED = 0xf0000;
        public const Int32 PRINTER_ACCESS_ADMINISTER = 0x4;
        public const Int32 SERVER_ACCESS_ENUMERATE = 0x2;
        public const Int32 PRINTER_ACCESS_USE = 0x8;
        public const Int32 PRINTER_ENUM_NAME = 8;
        public const Int32 ERROR_SUCCESS = 0;
        public const Int32 SERVER_ACCESS_ADMINISTER = 0x1;
        /// <summary>
        /// Declared UInt32 because 0x80000000 is above Int32.MaxValue, so it would not fit an Int32
        /// constant.
        /// </summary>
        public const UInt32 GENERIC_READ = 0x80000000;
        public const UInt32 GENERIC_WRITE = 0x40000000;
        public const Int32 OPEN_EXISTING = 3;
        public const Int32 INVALID_HANDLE_VALUE = -1;
        public const Int32 PRINTER_ATTRIBUTE_SHARED = 8;
        public const Int32 FORM_USER = 0;    // User-defined form. 
        public const Int32 FORM_BUILTIN = 1; // Built-in form. 
        public const Int32 FORM_PRINTER = 2; // Form that is printer-specific. 
        public const int DIGCF_ALLCLASSES = 0x00000004;
        /// <summary>
        /// Bit flags meant to be OR-ed, so DIGCF_ALLCLASSES | DIGCF_PRESENT gives 0x6.
        /// </summary>
        public const int DIGCF_PRESENT = 0x00000002;
        public const int SPDRP_FRIENDLYNAME = (0x0000000C);
        public const int ERROR_INVALID_DATA = 13;
    }
}
