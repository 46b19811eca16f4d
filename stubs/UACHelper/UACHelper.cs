// Stands in for the maker's RaldaNia.UACHelper, which ran the system-wide changes (sharing a
// printer, the default settings of a COM port) in an elevated process and put the UAC shield on
// the buttons that start them. This replacement makes the same Win32 calls in this process,
// without elevation; on Mono they reach the print spooler stand-in (stubs/winspool) through
// RaldaNia.UACHelper.dll.config.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldaNia.Helpers.Printing;

namespace RaldaNia.UACHelper
{
    public class UACHelper
    {
        public static UACHelper I = new UACHelper();

        UACHelper()
        {
        }

        /// <summary>
        /// Shares the printer under shareName, or ends its sharing (level-2 SetPrinter).
        /// </summary>
        public void SharePrinter(string printerName, string shareName, bool share)
        {
            IntPtr handle = IntPtr.Zero;
            PRINTER_DEFAULTSW defaults = new PRINTER_DEFAULTSW();
            defaults.DesiredAccess = (uint)NativeConstants.PRINTER_ALL_ACCESS;
            if (!OpenPrinterW(printerName, ref handle, ref defaults))
                throw new Win32Exception(Marshal.GetLastWin32Error());
            try
            {
                uint needed;
                GetPrinterW(handle, 2, IntPtr.Zero, 0, out needed);
                IntPtr buffer = Marshal.AllocHGlobal((int)Math.Max(needed, 1));
                try
                {
                    if (!GetPrinterW(handle, 2, buffer, needed, out needed))
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                    PRINTER_INFO_2W info = (PRINTER_INFO_2W)Marshal.PtrToStructure(buffer, typeof(PRINTER_INFO_2W));
                    if (share)
                    {
                        info.Attributes |= (uint)NativeConstants.PRINTER_ATTRIBUTE_SHARED;
                        info.pShareName = shareName;
                    }
                    else
                        info.Attributes &= ~(uint)NativeConstants.PRINTER_ATTRIBUTE_SHARED;
                    if (!SetPrinterW(handle, 2, ref info, 0))
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            finally
            {
                ClosePrinter(handle);
            }
        }

        /// <summary>
        /// Sets the default settings of a COM port from "baud,parity,data bits,stop bits,flow control"
        /// (e.g. "9600,n,8,1,h"), the form IWindowsPrintingToolbox.GetDefaultComConfig reads them in.
        /// </summary>
        public void SetDefaultComConfig(string port, string settings)
        {
            string[] values = settings.Split(',');
            int parity = values.Length == 5 && values[1].Length == 1 ? "noems".IndexOf(values[1]) : -1;
            if (parity < 0)
                throw new ArgumentException("Invalid COM settings: " + settings);
            string name = port.TrimEnd(':');
            COMMCONFIG config = new COMMCONFIG();
            uint size = (uint)Marshal.SizeOf(typeof(COMMCONFIG));
            config.dwSize = size;
            if (!GetDefaultCommConfigW(name, ref config, ref size))
                throw new Win32Exception(Marshal.GetLastWin32Error());
            config.dcb.BaudRate = uint.Parse(values[0]);
            config.dcb.Parity = (byte)parity;
            config.dcb.ByteSize = byte.Parse(values[2]);
            config.dcb.StopBits = (byte)(values[3] == "1" ? 0 : values[3] == "1.5" ? 1 : 2);
            uint flowControl = (uint)(values[4] == "h" ? NativeFlowControlConstants.HARDWARE : NativeFlowControlConstants.NONE);
            config.dcb.fBitFields = (config.dcb.fBitFields & ~(uint)(NativeFlowControlConstants.HARDWARE | NativeFlowControlConstants.NONE)) | flowControl;
            if (!SetDefaultCommConfigW(name, ref config, size))
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }

        /// <summary>
        /// The shield tells that a button's work asks for elevation; here none is asked, so the
        /// button keeps its look.
        /// </summary>
        public void SetButtonWithUACShield(Button button)
        {
        }

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        static extern bool OpenPrinterW(string pPrinterName, ref IntPtr phPrinter, ref PRINTER_DEFAULTSW pDefault);

        [DllImport("winspool.drv", ExactSpelling = true, SetLastError = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        static extern bool GetPrinterW(IntPtr hPrinter, uint level, IntPtr pPrinter, uint cbBuf, out uint pcbNeeded);

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        static extern bool SetPrinterW(IntPtr hPrinter, uint level, ref PRINTER_INFO_2W pPrinter, uint command);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        static extern bool GetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, ref uint lpdwSize);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        static extern bool SetDefaultCommConfigW(string lpszName, ref COMMCONFIG lpCC, uint dwSize);
    }
}
