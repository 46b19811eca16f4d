/*
 * Declares the P/Invoke signatures that NativeMethodInterpreter forwards to. Every import sets
 * SetLastError, so the marshaller saves the Win32 error for Marshal.GetLastWin32Error, and
 * ExactSpelling, so only the named export is bound and no A or W suffix is added. Imports that
 * take text use CharSet.Unicode so string and StringBuilder arguments marshal as UTF-16; the four
 * handle-only imports omit it because they pass no strings. Each bool return is marshalled as a
 * 4-byte Win32 BOOL by default.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RaldaNia.Helpers.Printing
{
    /// <summary>
    /// The spooler (winspool.drv), comm config (kernel32.dll) and device setup (setupapi.dll)
    /// entry points behind INativeMethods, under their exported Unicode names.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// A null pEnvironment selects the environment of the calling machine; the toolbox passes
        /// Level 6 to match DRIVER_INFO_6W.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "EnumPrinterDriversW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool EnumPrinterDriversW(string pName, string pEnvironment, uint Level, IntPtr pDriverInfo, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);

        /// <summary>
        /// Needs a handle that carries delete rights, which the toolbox gets through
        /// PRINTER_ALL_ACCESS; the handle must still be closed afterwards.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "DeletePrinter", ExactSpelling = true, SetLastError = true)]
        internal static extern bool DeletePrinter(IntPtr hPrinter);

        /// <summary>
        /// phPrinter is ref rather than out, so the caller initialises it; pDefault carries the
        /// DesiredAccess to request.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "OpenPrinterW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenPrinterW(string pPrinterName, ref IntPtr phPrinter, ref PRINTER_DEFAULTSW pDefault);

        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", ExactSpelling = true, SetLastError = true)]
        internal static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>
        /// Returns the new printer's handle, or zero on failure; a nonzero handle has to be closed
        /// with ClosePrinter, and the ref parameter fixes Level at 2.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "AddPrinterW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern IntPtr AddPrinterW(string pName, uint Level, ref PRINTER_INFO_2W pPrinter);

        /// <summary>
        /// Flags chooses between local printers and a named server; with Level 2 each record read
        /// out is a PRINTER_INFO_2W.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "EnumPrintersW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool EnumPrintersW(uint Flags, string Name, uint Level, IntPtr pPrinterEnum, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);

        /// <summary>
        /// Both declarations bind the XcvDataW export and differ only in how the output buffer is
        /// marshalled.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "XcvDataW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, ref IntPtr pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus);

        /// <summary>
        /// The StringBuilder is marshalled as a writable UTF-16 buffer, so its capacity needs at
        /// least cbOutputData / 2 characters.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "XcvDataW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, StringBuilder pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus);

        [DllImport("winspool.drv", EntryPoint = "EnumPortsW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool EnumPortsW(string pName, uint Level, IntPtr pPorts, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);

        /// <summary>
        /// Shows the port's configuration dialog, with hWnd as its parent window.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "ConfigurePortW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool ConfigurePortW(string pName, IntPtr hWnd, string pPortName);

        /// <summary>
        /// lpdwSize carries the COMMCONFIG size in and can hold a larger required size on return.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetDefaultCommConfigW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool GetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, ref uint lpdwSize);

        [DllImport("kernel32.dll", EntryPoint = "SetDefaultCommConfigW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool SetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, uint dwSize);

        /// <summary>
        /// Level 1 yields FORM_INFO_1W records for the printer behind hPrinter.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "EnumFormsW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool EnumFormsW(IntPtr hPrinter, uint Level, IntPtr pForm, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);

        [DllImport("winspool.drv", EntryPoint = "AddFormW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool AddFormW(IntPtr hPrinter, uint Level, ref FORM_INFO_1W pForm);

        /// <summary>
        /// pFormName chooses the form to change; the structure then supplies its new data.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "SetFormW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool SetFormW(IntPtr hPrinter, string pFormName, uint Level, ref FORM_INFO_1W pForm);

        [DllImport("winspool.drv", EntryPoint = "DeleteFormW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool DeleteFormW(IntPtr hPrinter, string pFormName);

        /// <summary>
        /// The managed name lacks the W suffix but EntryPoint binds SetPrinterW; command 0 applies
        /// the level data, and other values request a printer-control action.
        /// </summary>
        [DllImport("winspool.drv", EntryPoint = "SetPrinterW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool SetPrinter(IntPtr hPrinter, uint level, ref PRINTER_INFO_2W pPrinter, uint command);

        [DllImport("winspool.drv", EntryPoint = "GetPrinterW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool GetPrinterW(IntPtr hPrinter, uint level, IntPtr pPrinter, uint cbBuf, out uint pcbNeeded);

        /// <summary>
        /// ClassGuid is a raw pointer so that IntPtr.Zero can be passed when Flags asks for all
        /// device classes.
        /// </summary>
        [DllImport("setupapi.dll", EntryPoint = "SetupDiGetClassDevsW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern IntPtr SetupDiGetClassDevsW(IntPtr ClassGuid, string Enumerator, IntPtr hwndParent, uint Flags);

        [DllImport("setupapi.dll", EntryPoint = "SetupDiEnumDeviceInfo", ExactSpelling = true, SetLastError = true)]
        internal static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, IntPtr DeviceInfoData);

        /// <summary>
        /// The managed name has no suffix, but EntryPoint binds the Unicode export
        /// SetupDiGetDeviceRegistryPropertyW.
        /// </summary>
        [DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceRegistryPropertyW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Property, out uint PropertyRegDataType, byte[] PropertyBuffer, uint PropertyBufferSize, out uint RequiredSize);

        /// <summary>
        /// Releases a set returned by SetupDiGetClassDevsW.
        /// </summary>
        [DllImport("setupapi.dll", EntryPoint = "SetupDiDestroyDeviceInfoList", ExactSpelling = true, SetLastError = true)]
        internal static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);
    }
}
