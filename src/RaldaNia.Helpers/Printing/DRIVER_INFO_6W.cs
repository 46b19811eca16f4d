/*
 * Managed mirror of the Win32 DRIVER_INFO_6W record, the level-6 printer driver record that
 * EnumPrinterDriversW fills.
 */
using System.Runtime.InteropServices;
namespace RaldaNia.Helpers.Printing {
    public struct DRIVER_INFO_6W {
        public uint cVersion;
        /// <summary>
        /// Each LPWStr field is a pointer to a wide string in native memory, copied into a managed
        /// string when the record is marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pEnvironment;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDriverPath;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDataFile;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pConfigFile;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pHelpFile;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDependentFiles;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pMonitorName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pDefaultDataType;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszzPreviousNames;
        /// <summary>
        /// Driver date as a 64-bit FILETIME stored as two 32-bit halves.
        /// </summary>
        public FILETIME ftDriverDate;
        /// <summary>
        /// Driver version packed into a single 64-bit value.
        /// </summary>
        public ulong dwlDriverVersion;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszMfgName;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszOEMUrl;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszHardwareID;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pszProvider;
    }
}
