/*
 * Internal abstraction over native spooler, comm config and SetupAPI functions covering printer
 * drivers, printers, ports, forms and device enumeration. The Enum and GetPrinterW calls follow
 * the Win32 two-call pattern: a call with a too small buffer fails and reports the needed size in
 * pcbNeeded, after which a buffer of that size is passed and pcReturned gives the number of
 * records.
 */
using System;
using System.Text;
namespace RaldaNia.Helpers.Printing {
    internal interface INativeMethods {
        /// <summary>
        /// Level selects the record type written into pDriverInfo, such as DRIVER_INFO_6W for level
        /// 6.
        /// </summary>
        bool EnumPrinterDriversW(string pName, string pEnvironment, uint Level, IntPtr pDriverInfo, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        bool DeletePrinter(IntPtr hPrinter);
        /// <summary>
        /// The handle returned through phPrinter is released with ClosePrinter; DeletePrinter,
        /// SetPrinter, GetPrinterW and the form calls all take such a handle.
        /// </summary>
        bool OpenPrinterW(string pPrinterName, ref IntPtr phPrinter, ref PRINTER_DEFAULTSW pDefault);
        bool ClosePrinter(IntPtr hPrinter);
        IntPtr AddPrinterW(string pName, uint Level, ref PRINTER_INFO_2W pPrinter);
        bool EnumPrintersW(uint Flags, string Name, uint Level, IntPtr pPrinterEnum, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        /// <summary>
        /// Sends a named request to a port monitor through an Xcv handle; this overload returns
        /// output through a pointer, the next one into a StringBuilder.
        /// </summary>
        bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, ref IntPtr pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus);
        bool XcvDataW(IntPtr hXcv, string pszDataName, IntPtr pInputData, uint cbInputData, StringBuilder pOutputData, uint cbOutputData, ref uint pcbOutputNeeded, ref uint pdwStatus);
        bool EnumPortsW(string pName, uint Level, IntPtr pPorts, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        bool ConfigurePortW(string pName, IntPtr hWnd, string pPortName);
        /// <summary>
        /// lpdwSize carries the COMMCONFIG buffer size in and the size used or needed back out.
        /// </summary>
        bool GetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, ref uint lpdwSize);
        bool SetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, uint dwSize);
        bool EnumFormsW(IntPtr hPrinter, uint Level, IntPtr pForm, uint cbBuf, ref uint pcbNeeded, ref uint pcReturned);
        bool AddFormW(IntPtr hPrinter, uint Level, ref FORM_INFO_1W pForm);
        bool SetFormW(IntPtr hPrinter, string pFormName, uint Level, ref FORM_INFO_1W pForm);
        bool DeleteFormW(IntPtr hPrinter, string pFormName);
        bool SetPrinter(IntPtr hPrinter, uint level, ref PRINTER_INFO_2W pPrinter, uint command);
        bool GetPrinterW(IntPtr hPrinter, uint level, IntPtr pPrinter, uint cbBuf, out uint pcbNeeded);
        /// <summary>
        /// Returns a device information set that is enumerated with SetupDiEnumDeviceInfo and must
        /// be released with SetupDiDestroyDeviceInfoList.
        /// </summary>
        IntPtr SetupDiGetClassDevsW(IntPtr ClassGuid, string Enumerator, IntPtr hwndParent, uint Flags);
        bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, uint MemberIndex, IntPtr DeviceInfoData);
        bool SetupDiGetDeviceRegistryProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, uint Property, out uint PropertyRegDataType, byte[] PropertyBuffer, uint PropertyBufferSize, out uint RequiredSize);
        bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);
    }
}
