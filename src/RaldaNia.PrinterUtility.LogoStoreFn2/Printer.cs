/*
 * Talks to the printer for the logo store in two ways. Commands such as printing, storing and
 * deleting are fixed byte buffers, with the two key-code characters written into set positions,
 * handed to the connection's SendDataToPrinter with the view as owner. Queries instead open a port
 * with GetPort, write with SendAllData, then poll ReadPort into a growing list until
 * doPatternMatch finds a head pattern followed by a tail pattern, and read the payload between
 * them. The port field is shared state: GetPort sets it and each query releases it in its finally
 * block, so two queries must not run at once on one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using RaldaNia.IOConnection;
using RaldaNia.Helpers.CommandBuilders;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using RaldaNia.PrinterUtility.PrinterUtilityFn.PrinterCommands;
using IBitmap = RaldaNia.Helpers.Imaging.IBitmap;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal class Printer: IPrinter
    {
        // Type of query Status
        internal enum PRINTER_CAPACITY_TYPE
        {
            /// <summary>
            /// Chooses which capacity GetPrinterCapacity asks for; the choice changes both the last
            /// command byte and the head pattern expected in the reply.
            /// </summary>
            TOTAL = 0,
            UNUSED = 1
        }

        // Time out duration for printer response
        private const uint TIMEOUT_QUERY = 3;

        // Member variable
        private IPort port;
        private IPrinterConnection printerConnection;
        private ILogoStoreView view;

        /// <summary>
        /// The connection carries every transfer; the view serves as the owner window passed to
        /// SendDataToPrinter and shows warning boxes.
        /// </summary>
        internal Printer(IPrinterConnection printerConnection, ILogoStoreView view)
        {
            this.printerConnection = printerConnection;
            this.view = view;
        }

        /// <summary>
        /// Sends the image command and a fixed trailing command as two buffers in one
        /// SendDataToPrinter call and returns its result.
        /// </summary>
        bool IPrinter.PrintBitmap(IBitmap bitmap)
        {
            byte[] printBitmapCommand = ESCPOSCommandBuilder.BuildThermalImagePrintCommand(bitmap.Bitmap);
            byte[] printEndCommand = { 0x1D, 0x56, 0x42, 0x00 };

            return printerConnection.SendDataToPrinter(view.View, new byte[][] { printBitmapCommand, printEndCommand }, new int[] { 0, 0 }
                                                                                , 5000, 30000, ProgressBarStyle.Continuous, Properties.Resources.String_ProgressBarTitle_PrintingLogo, true);
        }

        /// <summary>
        /// Returns false without sending when the key code is not exactly two characters; otherwise
        /// copies the two characters into positions 9 and 10 of the fixed buffer. Each char is cast
        /// to byte, which keeps only its low 8 bits.
        /// </summary>
        bool IPrinter.PrintLogo(string keycode)
        {
            if (keycode.Length != 2)
            {
                return false;
            }

            char[] keyCode = keycode.ToCharArray();
            {
                byte[] printLogoCommand = { 0x1d, 0x38, 0x4c, 0x06, 0x00, 0x00, 0x00, 0x30, 0x45, 0x00, 0x00, 0x01, 0x01,
                                          0x1d, 0x56, 0x42, 0x00};

                printLogoCommand[9] = (byte)keyCode[0];
                printLogoCommand[10] = (byte)keyCode[1];

                return printerConnection.SendDataToPrinter(view.View, new byte[][] { printLogoCommand }, new int[] { 0, 0 }
                                                                                    , 5000, 30000, ProgressBarStyle.Continuous, Properties.Resources.String_ProgressBarTitle_PrintingLogo, true);
            }

        }

        /// <summary>
        /// Sends one fixed command with no key code and returns the connection's result.
        /// </summary>
        bool IPrinter.PrintAllLogo()
        {
            {
                byte[] printLogoCommand = { 0x1b, 0x1e, 0x4c, 0x00 };

                return printerConnection.SendDataToPrinter(view.View, new byte[][] { printLogoCommand }, new int[] { 0, 0 }
                                                                                    , 5000, 30000, ProgressBarStyle.Continuous, Properties.Resources.String_ProgressBarTitle_PrintingLogo, true);
            }
        
        }

        /// <summary>
        /// Same two-character rule and byte positions as PrintLogo, applied to the 11-byte delete
        /// buffer.
        /// </summary>
        bool IPrinter.DeleteLogo(string KeyCode)
        {

            if (KeyCode.Length != 2)
            {
                return false;
            }

            char[] keyCode = KeyCode.ToCharArray();
            {
                byte[] deleteCommand = { 0x1d, 0x38, 0x4c, 0x04, 0x00, 0x00, 0x00, 0x30, 0x42, 0x00, 0x00  };

                deleteCommand[9] = (byte)keyCode[0];
                deleteCommand[10] = (byte)keyCode[1];

                return printerConnection.SendDataToPrinter(view.View, new byte[][] { deleteCommand }, new int[] { 0, 0 }
                                                                                    , 5000, 30000, ProgressBarStyle.Continuous, Properties.Resources.String_ProgressBarTitle_ClearAllLogos, true);
            }
        }

        /// <summary>
        /// Builds one buffer of 11-byte delete commands, one per key code, so three codes give 33
        /// bytes sent in a single call. A code that is not two characters returns false before
        /// anything is sent; an empty collection sends a zero-length buffer.
        /// </summary>
        bool IPrinter.DeleteLogo(ICollection<string> keycodes)
        {
            List<byte> deleteCommands = new List<byte>();

            foreach (var keycode in keycodes)
            {
                if (keycode.Length != 2)
                {
                    return false;
                }

                char[] keyCode = keycode.ToCharArray();

                deleteCommands.Add(0x1d);
                deleteCommands.Add(0x38);
                deleteCommands.Add(0x4c);
                deleteCommands.Add(0x04);
                deleteCommands.Add(0x00);
                deleteCommands.Add(0x00);
                deleteCommands.Add(0x00);
                deleteCommands.Add(0x30);
                deleteCommands.Add(0x42);
                deleteCommands.Add((byte)keyCode[0]);
                deleteCommands.Add((byte)keyCode[1]);
            }

            return printerConnection.SendDataToPrinter(view.View, new byte[][] { deleteCommands.ToArray() }, new int[] { 0, 0 }
                                                                                , 5000, 30000, ProgressBarStyle.Continuous, Properties.Resources.String_ProgressBarTitle_ClearAllLogos, true);


        }

        /// <summary>
        /// Sends one fixed command that takes no key code.
        /// </summary>
        bool IPrinter.DeleteAllLogo()
        {
            {
                byte[] deleteAllCommand = { 0x1d, 0x38, 0x4c, 0x05, 0x00, 0x00, 0x00, 0x30, 0x41, 0x43, 0x4c, 0x52 };

                return printerConnection.SendDataToPrinter(view.View, new byte[][] { deleteAllCommand }, new int[] { 0, 0 }
                                                                                    , 5000, 30000, ProgressBarStyle.Continuous, Properties.Resources.String_ProgressBarTitle_ClearAllLogos, true);
            }
        }

        /// <summary>
        /// Opens the port, sends the list query and reads until the reply is complete. A failed
        /// port open, a send error or the timeout all land in the catch, which shows a warning with
        /// XXXXX in the resource text replaced by the reload text and returns null.
        /// isStoredLogoOver40 becomes true only when the count byte is 0x41.
        /// </summary>
        string[] IPrinter.GetStoredKeyCode(out bool isStoredLogoOver40)
        {
            isStoredLogoOver40 = false;

            try
            {
                // Throwing here sends a failed port open down the same warning path as a read
                // failure.
                if (GetPort() == false)
                {
                    throw new Exception();
                }

                byte[] cmdGetStoredKeyCode;
                {
                    cmdGetStoredKeyCode = new byte[] { 0x1D, 0x38, 0x4C, 0x04, 0x00, 0x00, 0x00, 0x30, 0x40, 0x4B, 0x43 };

                    // CanPack decides whether SendAllData wraps the command with
                    // DocPackage.MakeDocPack before writing.
                    SendAllData(cmdGetStoredKeyCode, PrinterEmulationEnumMapper.CanPack(printerConnection.PrinterEmulation));
                }

                List<byte> result = new List<byte>();

                // Timeout detection variable
                uint retryCount = 0;
                int headPatternPos = -1;
                int tailPatternPos = -1;

                // Read Data
                uint numberofBytesRead = 0;
                // Serial reads one byte per call; other interfaces ask for up to the whole
                // 1024-byte buffer.
                byte[] readData = new byte[1024];

                // Read Size
                uint readSize = (uint)((printerConnection.InterfaceType == InterfaceType.Serial) ? 1 : readData.Length);

                // Start Timer
                Stopwatch stopWatch = Stopwatch.StartNew();

                while (true)
                {
                    // Reading Data
                    numberofBytesRead = port.ReadPort(ref readData, 0, readSize);
                    // An empty read waits 100 ms. Serial gives up once 20 s have passed since the
                    // query started, counting time spent receiving; other interfaces count empty
                    // reads instead, and 200 of them at 100 ms each make roughly 20 s of idle
                    // waiting.
                    if (numberofBytesRead == 0)
                    {
                        Thread.Sleep(100);

                        // for Serial 20 seconds time out
                        if (printerConnection.InterfaceType == InterfaceType.Serial)
                        {
                            if (stopWatch.ElapsedMilliseconds > 20000)
                            {
                                stopWatch.Stop();

                                throw new TimeoutException();
                            }

                            continue;
                        }

                        // for Ethernet 20 seconds time out
                        ++retryCount;
                        if (retryCount > 200)
                        {
                            stopWatch.Stop();

                            throw new TimeoutException();
                        }

                        continue;
                    }

                    // Copies the buffer and trims it to the bytes actually read, so stale bytes
                    // from an earlier, longer read never enter result.
                    byte[] receivedData = new byte[1024];
                    Array.Copy(readData, receivedData, 1024);
                    Array.Resize(ref receivedData, (int)numberofBytesRead);
                    result.AddRange(receivedData);

                    // The whole accumulated result is searched again after every read, because the
                    // head or tail may arrive split across reads.
                    List<byte> headPattern = new List<byte>(new byte[] { 0x37, 0x72 });
                    List<byte> tailPattern = new List<byte>(new byte[] { 0x00 });

                    // check Pattern
                    bool complete = doPatternMatch(result, headPattern, tailPattern, out headPatternPos, out tailPatternPos);
                    if (complete)
                    {
                        break;
                    }
                }

                // Release Timer
                stopWatch.Stop();

                // Keeps only the bytes between the two-byte head and the tail. Example: head at 3
                // and tail at 10 give count 10 - 5 = 5, which is indexes 5 through 9.
                int count = (tailPatternPos - (headPatternPos + 2));
                result = result.GetRange((headPatternPos + 2), count);

                // Get KeyCo List
                // 1 byte cnt = > 41 for over 40 keycode
                // read remaining data until that
                if (result[0] == 0x41)
                {
                    // silently one flag over 40 is delivered
                      isStoredLogoOver40 = true;
                }

                List<string> retVal = new List<string>();
                // After the count byte at index 0, each pair of bytes becomes one key code; for
                // example, payload count, 'A', '1', 'B', '2' yields "A1" and "B2".
                for (int i = 1; i < result.Count; i += 2)
                {
                    char AsciiCharH = (char)result[i];
                    char AsciiCharL = (char)result[i + 1];
                    retVal.Add(new string(new char[] { AsciiCharH, AsciiCharL }));
                }

                return retVal.ToArray();

            }
            catch
            {
                string failedMessage = RaldaNia.PrinterUtility.LogoStoreFn2.Properties.Resources.String_GettingPrinterInfoFailed.Replace("XXXXX", RaldaNia.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Reload);
                view.ShowMessageBox(failedMessage, RaldaNia.PrinterUtility.LogoStoreFn2.Properties.Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return null;
            }
            finally
            {
                // Releases whatever port GetPort stored, on success and on failure alike.
                if (port != null)
                {
                    IOConnection.Factory.I.ReleasePort(port);
                }
            }
        }

        /// <summary>
        /// Same query pattern as GetStoredKeyCode but with a 5-second limit and no message box: a
        /// timeout, a reply that is not a number, or any exception returns null. The payload is
        /// ASCII digits parsed as an int, so the bytes '1', '2', '8' give 128.
        /// </summary>
        int? IPrinter.GetPrinterCapacity(PRINTER_CAPACITY_TYPE capacityType)
        {
            try
            {
                if (GetPort() == false && port == null)
                {
                    return null;
                }

                byte[] cmdGetCapacity;
                {
                    cmdGetCapacity = null;
                    // Only the final byte differs between the UNUSED and TOTAL queries.
                    if (capacityType == PRINTER_CAPACITY_TYPE.UNUSED)
                    {
                        cmdGetCapacity = new byte[] { 0x1D, 0x38, 0x4C, 0x02, 0x00, 0x00, 0x00, 0x30, 0x33 };
                    }
                    else
                    {
                        cmdGetCapacity = new byte[] { 0x1D, 0x38, 0x4C, 0x02, 0x00, 0x00, 0x00, 0x30, 0x30 };
                    }

                    SendAllData(cmdGetCapacity, PrinterEmulationEnumMapper.CanPack(printerConnection.PrinterEmulation));
                }

                List<byte> result = new List<byte>();

                // Timeout detection variable
                uint retryCount = 0;
                int headPatternPos = -1;
                int tailPatternPos = -1;

                // Read Data
                uint numberofBytesRead = 0;
                byte[] readData = new byte[1024];

                // Read Size
                uint readSize = (uint)((printerConnection.InterfaceType == InterfaceType.Serial) ? 1 : readData.Length);

                // Start Timer
                Stopwatch stopWatch = Stopwatch.StartNew();

                while (true)
                {
                    // Reading Data
                    numberofBytesRead = port.ReadPort(ref readData, 0, readSize);
                    // Same wait rule as the list query but shorter: 5 s on serial, 50 empty reads
                    // of 100 ms elsewhere.
                    if (numberofBytesRead == 0)
                    {
                        Thread.Sleep(100);

                        // for Serial 5 seconds time out
                        if (printerConnection.InterfaceType == InterfaceType.Serial)
                        {
                            if (stopWatch.ElapsedMilliseconds > 5000)
                            {
                                stopWatch.Stop();

                                return null;
                            }

                            continue;
                        }

                        // for Ethernet 5 seconds time out
                        ++retryCount;
                        if (retryCount > 50)
                        {
                            stopWatch.Stop();

                            return null;
                        }

                        continue;
                    }

                    byte[] receivedData = new byte[1024];
                    Array.Copy(readData, receivedData, 1024);
                    Array.Resize(ref receivedData, (int)numberofBytesRead);
                    result.AddRange(receivedData);

                    List<byte> headPattern = null;
                    // The expected head follows capacityType, so a reply of the other kind is
                    // never taken as complete and reading goes on.
                    if (capacityType == PRINTER_CAPACITY_TYPE.UNUSED)
                    {
                        headPattern = new List<byte>(new byte[] { 0x37, 0x31 });
                    }
                    else
                    {
                        headPattern = new List<byte>(new byte[] { 0x37, 0x30 });
                    }

                    List<byte> tailPattern = new List<byte>(new byte[] { 0x00 });

                    // check Pattern
                    bool complete = doPatternMatch(result, headPattern, tailPattern, out headPatternPos, out tailPatternPos);
                    if (complete)
                    {
                        break;
                    }
                }

                // Release Timer
                stopWatch.Stop();

                int count = (tailPatternPos - (headPatternPos + 2));
                result = result.GetRange((headPatternPos + 2), count);

                char[] charlist = new char[result.Count];
                for (int i = 0; i < result.Count; ++i)
                {
                    charlist[i] = (char)result[i];
                }

                string strCount = new string(charlist);

                int returnValue = 0;
                // An empty payload or any non-digit text fails TryParse and returns null rather
                // than 0.
                if (int.TryParse(strCount, out returnValue) == false)
                {
                    return null;
                }

                return returnValue;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (port != null)
                {
                    IOConnection.Factory.I.ReleasePort(port);
                }
            }
        }

        /// <summary>
        /// Returns false without sending when the key code is not two characters. The two periods
        /// depend on the route: an Ethernet connection whose port name starts with "USBPRN:" gets
        /// 30000 and 15000, any other gets 5000 and 30000.
        /// </summary>
        bool IPrinter.StoreLogo(string keyCode, ILogo logo, string title)
        {
            if (keyCode.Length != 2)
            {
                return false;
            }
            int printTimeoutPeriod = 0;
            int progressPeriod = 0;

            if (printerConnection.InterfaceType == InterfaceType.Ethernet
                && printerConnection.PortName.StartsWith("USBPRN:"))
            {
                printTimeoutPeriod = 30000;
                progressPeriod = 15000;
            }
            else
            {
                printTimeoutPeriod = 5000;
                progressPeriod = 30000;
            }

            // Only the dithered stage of the logo is sent, the same bitmap Logo.FileSize estimates
            // from.
            byte[] data = ESCPOSCommandBuilder.BuildLogoStoreCommand2(logo.ScaledAndDitheredBitmap.Bitmap, keyCode.ToCharArray());
            return printerConnection.SendDataToPrinter(view.View, new byte[][] { data }, new int[] { 0, 0 }
                                                                                    , printTimeoutPeriod, progressPeriod, ProgressBarStyle.Continuous, title, true);
        }

        /// <summary>
        /// Asks the printer for four payload characters about one stored logo and returns them as a
        /// string, or an empty string on a closed port, a timeout, a reply with no data or any
        /// exception; a key code shorter than two characters also throws inside the try and yields
        /// empty.
        /// </summary>
        string IPrinter.GetCRC(string keyCode)
        {
            try
            {
                if (GetPort() == false)
                {
                    return string.Empty;
                }

                byte[] cmdGetCRC;
                {
                    // The two key-code characters go into positions 7 and 8 of the query.
                    cmdGetCRC = new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x30, 0x00, 0x00 };
                    cmdGetCRC[7] = (byte)keyCode[0];
                    cmdGetCRC[8] = (byte)keyCode[1];

                    SendAllData(cmdGetCRC, PrinterEmulationEnumMapper.CanPack(printerConnection.PrinterEmulation));
                }

                List<byte> result = new List<byte>();

                // Timeout detection variable
                uint retryCount = 0;
                int headPatternPos = -1;
                int tailPatternPos = -1;

                // Read Data
                uint numberofBytesRead = 0;
                byte[] readData = new byte[1024];

                // Read Size
                uint readSize = (uint)((printerConnection.InterfaceType == InterfaceType.Serial) ? 1 : readData.Length);

                // Start Timer
                Stopwatch stopWatch = Stopwatch.StartNew();

                while (true)
                {
                    // Reading Data
                    numberofBytesRead = port.ReadPort(ref readData, 0, readSize);
                    if (numberofBytesRead == 0)
                    {
                        Thread.Sleep(100);

                        // for Serial 5 seconds time out
                        if (printerConnection.InterfaceType == InterfaceType.Serial)
                        {
                            if (stopWatch.ElapsedMilliseconds > 5000)
                            {
                                stopWatch.Stop();

                                return string.Empty;
                            }

                            continue;
                        }

                        // for Ethernet 5 seconds time out
                        ++retryCount;
                        if (retryCount > 50)
                        {
                            stopWatch.Stop();

                            return string.Empty;
                        }

                        continue;
                    }

                    byte[] receivedData = new byte[1024];
                    Array.Copy(readData, receivedData, 1024);
                    Array.Resize(ref receivedData, (int)numberofBytesRead);
                    result.AddRange(receivedData);

                    // The reply must begin with an exact echo of the 9-byte query, key code
                    // included, so a reply for another logo is not taken as complete; it ends at
                    // the two-byte tail.
                    List<byte> headPattern = new List<byte>(new byte[] { 0x1B, 0x1D, 0x29, 0x4C, 0x03, 0x00, 0x30, (byte)keyCode[0], (byte)keyCode[1] });
                    List<byte> tailPattern = new List<byte>(new byte[] { 0x0A, 0x00 });

                    // check Pattern
                    bool complete = doPatternMatch(result, headPattern, tailPattern, out headPatternPos, out tailPatternPos);
                    if (complete)
                    {
                        break;
                    }
                }

                // Remove until header
                if (headPatternPos != 0)
                {
                    // After this removal the header starts at index 0, so the fixed indexes 9 to
                    // 12 below point to the first payload bytes. tailPatternPos is not shifted, but
                    // only the difference tailPatternPos - headPatternPos is used after this point.
                    result.RemoveRange(0, headPatternPos);
                }

                // Release Timer
                stopWatch.Stop();

                // No data check
                if ((tailPatternPos - headPatternPos) == 9)
                {
                    // The tail starts right after the 9-byte header, so the reply carries no
                    // payload.
                    return string.Empty;
                }

                // With the header now at index 0, the four bytes after it are the payload; for
                // example, header followed by 'A', 'B', '1', '2' gives "AB12".
                char[] charlist = new char[] { (char)result[9], (char)result[10], (char)result[11], (char)result[12] };
                return new string(charlist);
            }
            catch (InvalidOperationException)
            {
                // All three catch clauses give the same empty result; the finally block still
                // releases the port.
                return string.Empty;
            }
            catch (PortException)
            {
                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
            finally
            {
                if (port != null)
                {
                    IOConnection.Factory.I.ReleasePort(port);
                }
            }
        }

        /// <summary>
        /// Finds the first occurrence of headPattern, then the first tailPattern starting after the
        /// head's last byte, and reports both start positions. It returns false with both positions
        /// at -1 when either is missing, when any argument is null or empty, or when data is
        /// shorter than a pattern. Example: data 9, 0x37, 0x72, 'A', 0x00 with head 0x37, 0x72 and
        /// tail 0x00 gives head 1 and tail 4.
        /// </summary>
        private bool doPatternMatch(List<byte> data, List<byte> headPattern, List<byte> tailPattern, out int headPatternPos, out int tailPatternPos)
        {
            // Initialize
            headPatternPos = -1;
            tailPatternPos = -1;

            if (data == null || headPattern == null || tailPattern == null)
            {
                return false;
            }

            if (data.Count == 0 || headPattern.Count == 0 || tailPattern.Count == 0)
            {
                return false;
            }

            if ((data.Count < headPattern.Count || data.Count < tailPattern.Count))
            {
                return false;
            }

            // Head Pattern Check
            for (int i = 0; i < (data.Count - headPattern.Count + 1); ++i)
            {
                List<byte> candidate = data.GetRange(i, headPattern.Count);
                bool result = compareList(candidate, headPattern);
                if (result == true)
                {
                    headPatternPos = i;
                    break;
                }
            }

            if (headPatternPos == -1)
            {
                return false;
            }

            // Tail Pattern Check
            for (int i = (headPatternPos + headPattern.Count); i < (data.Count - tailPattern.Count + 1); ++i)
            {
                // Searching only past the head means a tail byte inside the head itself cannot end
                // the match.
                List<byte> candidate = data.GetRange(i, tailPattern.Count);
                bool result = compareList(candidate, tailPattern);
                if (result == true)
                {
                    tailPatternPos = i;
                    break;
                }
            }

            if (tailPatternPos == -1)
            {
                // Resetting the head keeps callers from using a head position that has no matching
                // tail.
                headPatternPos = -1; // Initialize
                return false;
            }

            return true;
        }

        /// <summary>
        /// Element-by-element equality of two byte lists; a null list or different lengths give
        /// false.
        /// </summary>
        private bool compareList(List<byte> candidate, List<byte> pattern)
        {
            if (candidate == null)
            {
                return false;
            }

            if (pattern == null)
            {
                return false;
            }

            if (candidate.Count != pattern.Count)
            {
                return false;
            }

            bool isEqual = true;
            for (int i = 0; i < candidate.Count; ++i)
            {
                if (candidate[i] != pattern[i])
                {
                    isEqual = false;
                    break;
                }
            }

            return isEqual;
        }

        /// <summary>
        /// Opens the port and stores it in the port field even when it is null. For serial it reads
        /// the parsed status and rejects an offline printer or a PortException; other interfaces
        /// use GetOnlineStatus. A false result may still leave an open port in the field, which the
        /// caller's finally block releases.
        /// </summary>
        private bool GetPort()
        {
            port = IOConnection.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 5000);
            if (port == null)
            {
                return false;
            }

            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                try
                {
                    J2PrinterStatus printerStatus = port.GetParsedStatus();
                    if (printerStatus.Offline)
                    {
                        return false;
                    }
                }
                catch (PortException)
                {
                    return false;
                }
            }
            else if (!port.GetOnlineStatus())
            {
                // LAN / USB
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refuses to write unless a port is open and the printer is online, turning each such
        /// failure, a serial PortException included, into InvalidOperationException. It then writes
        /// until every byte is out: a 100-byte buffer written as 64 then 36 takes two passes, and a
        /// write that returns 0 throws PortException instead of looping forever.
        /// </summary>
        private void SendAllData(byte[] data, bool canPack)
        {
            if (port == null)
            {
                throw new InvalidOperationException();
            }

            if (printerConnection.InterfaceType == InterfaceType.Serial)
            {
                try
                {
                    J2PrinterStatus status = port.GetParsedStatus();
                    if (status.Offline)
                    {
                        throw new InvalidOperationException();
                    }
                }
                catch (PortException)
                {
                    throw new InvalidOperationException();
                }
            }
            else
            {
                if (!port.GetOnlineStatus())
                {
                    throw new InvalidOperationException();
                }
            }

            // With canPack true the bytes written are the MakeDocPack result, not the raw command.
            byte[] cleanedData = canPack ? DocPackage.MakeDocPack(data) : data;
            uint offset = 0;
            while (offset < cleanedData.Length)
            {
                uint portWrittenSize = port.WritePort(cleanedData, offset, (uint)cleanedData.Length - offset);

                if (portWrittenSize > 0)
                {
                    offset += portWrittenSize;
                }

                if (portWrittenSize == 0)
                {
                    throw new PortException("WritePort Failure.");
                }
            }
        }
    }
}
