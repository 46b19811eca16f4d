// Stand-in for NativeUSBVendorClassEnumerator.exe, the Windows tool that 008
// (USBVendorClassEnumerator) runs to list the COM ports of USB vendor-class printers. These machines
// have no such devices, so this program lists the devices written in a text file instead.
//
// The file is named by the environment variable RALDANIA_USB_DEVICES. One device a line:
//     <hardware id> <port> <device id fields separated by ';'>
// e.g. "USB\VID_0519&PID_0002 COM3 USB\VID_0519&PID_0002;PID_0002;MDL:TSP800;MFG:Star;CLS:PRINTER".
// Blank lines and lines starting with '#' are skipped.
//
// Usage: NativeUSBVendorClassEnumerator <hardware id> [GetDeviceIds]
// It prints "COMn" for each device with that hardware id (compared ignoring case and backslashes,
// since Mono splits the command line as a shell does and drops them), followed by a
// space and the device id when GetDeviceIds is given: the line format 008 parses.
using System;
using System.IO;

namespace NativeUSBVendorClassEnumerator
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: NativeUSBVendorClassEnumerator <hardware id> [GetDeviceIds]");
                return 1;
            }
            bool withDeviceIds = args.Length > 1 && args[1] == "GetDeviceIds";
            string listPath = Environment.GetEnvironmentVariable("RALDANIA_USB_DEVICES");
            if (String.IsNullOrEmpty(listPath) || !File.Exists(listPath))
            {
                return 0;
            }
            foreach (string raw in File.ReadAllLines(listPath))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                string[] fields = line.Split(new char[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 2 || !String.Equals(fields[0].Replace("\\", ""), args[0].Replace("\\", ""), StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                if (withDeviceIds && fields.Length == 3)
                {
                    Console.WriteLine(fields[1] + " " + fields[2]);
                }
                else
                {
                    Console.WriteLine(fields[1]);
                }
            }
            return 0;
        }
    }
}
