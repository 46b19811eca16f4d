/*
 * Lists COM port names by running an external native tool with the hardware ID and parsing each
 * stdout line that starts with "COM". With an empty filter, every parsed port is returned.
 * Otherwise the tool is also asked for device IDs, and a port is kept only when its MDL field
 * matches one of the given IDs, either alone or joined with the text after field 1's first four
 * characters. The one-argument overload delegates with an empty filter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace RaldaNia.PrinterUtility.USBVendorClassEnumeration
{
    class USBVendorClassEnumerator : IUSBVendorClassEnumerator
    {
        #region IUSBVendorClassEnumerator Members

        string[] IUSBVendorClassEnumerator.Enumerate(string hardwareId)
        {
            // An empty array, not null, selects the unfiltered path, because the two-argument form
            // reads Length on it.
            return ((IUSBVendorClassEnumerator)this).Enumerate(hardwareId, new string[] {});
        }

        string[] IUSBVendorClassEnumerator.Enumerate(string hardwareId, string[] matchingDeviceIds)
        {
            ProcessStartInfo si = new ProcessStartInfo();
            si.FileName = "NativeUSBVendorClassEnumerator.exe";
            // GetDeviceIds is requested only when filtering, since only then are the fields after
            // the port parsed; a null array throws here.
            if (matchingDeviceIds.Length > 0)
            {
                si.Arguments = String.Concat(hardwareId, " GetDeviceIds");
            }
            else
            {
                si.Arguments = hardwareId;
            }
            si.CreateNoWindow = true;
            si.UseShellExecute = false;
            // Redirection, which needs UseShellExecute false, makes StandardOutput readable below.
            si.RedirectStandardOutput = true;
            
            Process p = Process.Start(si);
            List<string> ports = new List<string>();
            try
            {
                while (!p.StandardOutput.EndOfStream)
                {
                    string line = p.StandardOutput.ReadLine();
                    if (line.StartsWith("COM"))
                    {
                        char[] lineCharacters = line.ToCharArray();
                        string port = null;
                        string[] deviceId = null;
                        // A line of exactly 4 or 5 characters is a bare name such as COM3 or COM12
                        // with no device ID, so under a filter it is never added.
                        if (lineCharacters.Length == 4)
                        {
                            port = line;
                        }
                        else if (lineCharacters.Length == 5)
                        {
                            port = line;
                        }
                        else if (lineCharacters[4] == ' ')
                        {
                            // The space after a 4-character name (COM3 …) or a 5-character one
                            // (COM12 …) ends the port; the rest, leading space included, is split
                            // on semicolons.
                            port = line.Substring(0, 4);
                            if (matchingDeviceIds.Length > 0)
                            {
                                deviceId = line.Substring(4).Split(';');
                            }
                        }
                        else if (lineCharacters[5] == ' ')
                        {
                            port = line.Substring(0, 5);
                            if (matchingDeviceIds.Length > 0)
                            {
                                deviceId = line.Substring(5).Split(';');
                            }
                        }
                        else
                        {
                            // Other layouts, such as a 6-character name like COM123, are skipped.
                            continue;
                        }

                        if (matchingDeviceIds.Length > 0)
                        {
                            //The device ID format is not consistent it seems.
                            //Windows XP
                            //0. Device ID
                            //1. PID_C418
                            //2. MDL:TCP-L220
                            //3. MFG:Toshiba TEC
                            //4. CMD:CBP
                            //5. CLS:PRINTER
                            //Windows Server 2008 R2
                            //0. Device ID
                            //1. MFG:Toshiba TEC
                            //2. MDL:TCP-L220PID_C418
                            //3. CMD:CBP
                            //4. CLS:PRINTER
                            if (deviceId != null && (deviceId.Length == 5 || deviceId.Length == 6) && deviceId[2].StartsWith("MDL:"))
                            {
                                // The layout check above guarantees field 2 exists and starts with
                                // MDL:, which Substring(4) removes.
                                string model = deviceId[2].Substring(4);

                                foreach (string matchingDeviceId in matchingDeviceIds)
                                {
                                    if (matchingDeviceId == model)
                                    {
                                        // The break makes a line add its port at most once, but
                                        // ports are not deduplicated across lines.
                                        ports.Add(port);
                                        break;
                                    }

                                    // Example: fields " ID", "PID_1234", "MDL:ABC" give model ABC
                                    // and modelAndPid ABC1234.
                                    string modelAndPid = model + deviceId[1].Substring(4);
                                    if (matchingDeviceId == modelAndPid)
                                    {
                                        ports.Add(port);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            ports.Add(port);
                        }
                    }
                }
                // Stdout is read to its end before the process is awaited, so a tool that fills the
                // pipe buffer is never left blocked.
                p.WaitForExit();
            }
            finally
            {
                // Close runs even if reading throws, releasing the process resources.
                p.Close();
            }
            return ports.ToArray();
        }

        #endregion
    }
}
