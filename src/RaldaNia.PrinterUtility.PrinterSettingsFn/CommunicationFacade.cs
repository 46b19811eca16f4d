using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

using RaldaNia.IOConnection;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    /// <summary>
    /// Reads and writes the printer's memory switches. A group is one 16-bit switch word.
    /// </summary>
    internal interface ICommunicationFacade
    {
        /// <summary>
        /// The current word of each group.
        /// </summary>
        Dictionary<int, ushort> ReadMemorySwitches(IPrinterConnection printerConnection, List<int> groups);

        /// <summary>
        /// Sets bits [0] and clears bits [1] of each group's word; other bits keep their value.
        /// </summary>
        void WriteMemorySwitches(IPrinterConnection printerConnection, Dictionary<int, ushort[]> changes);
    }

    //
    // Memory switch commands, from the public command references:
    //
    // ESC/POS emulation (GS ( E, user setup commands), read back from the printer:
    //   GS ( E 3 0 1 'I' 'N'          enter the user setting mode; reply 37h 20h 00h
    //   GS ( E 2 0 4 a                transmit switch a; reply 37h 21h d1..d8 00h, d = '0'/'1', d1 = bit 0
    //   GS ( E pL pH 3 [a d1..d8]..   set switches; d = '0' clear, '1' set, '2' leave unchanged
    //   GS ( E 4 0 2 'O' 'U' 'T'      end the user setting mode (the printer resets)
    //   A switch a is 8 bits wide, so group g's word is carried as switch 2g+1 (bits 0-7) and
    //   switch 2g+2 (bits 8-15).
    //
    // Star Line and Star Page mode (ESC # N , n1 n2 n3 n4 LF NUL: set memory switch N, '0'-'F', to
    // the hex digits n1..n4). That reference has no command that reads the switches back, so this
    // function starts from the model's defaults (every switch 0000h) and keeps, per port, what it
    // last sent for as long as the program runs; a read answers from that.
    internal class CommunicationFacade : ICommunicationFacade
    {
        private const int ReplyTimeout = 3000;

        private static Dictionary<string, Dictionary<int, ushort>> sentStarSwitches = new Dictionary<string, Dictionary<int, ushort>>();

        private static readonly byte[] EnterUserSetting = { 0x1D, 0x28, 0x45, 0x03, 0x00, 0x01, 0x49, 0x4E };
        private static readonly byte[] EndUserSetting = { 0x1D, 0x28, 0x45, 0x04, 0x00, 0x02, 0x4F, 0x55, 0x54 };

        Dictionary<int, ushort> ICommunicationFacade.ReadMemorySwitches(IPrinterConnection printerConnection, List<int> groups)
        {
            Dictionary<int, ushort> words = new Dictionary<int, ushort>();
            if (printerConnection.PrinterEmulation != PrinterEmulation.ESCPOS)
            {
                Dictionary<int, ushort> sent = StarSwitches(printerConnection);
                foreach (int group in groups)
                {
                    words[group] = sent.ContainsKey(group) ? sent[group] : (ushort)0;
                }
                return words;
            }
            IPort port = OpenPort(printerConnection);
            try
            {
                Write(port, EnterUserSetting);
                ReadReply(port, 0x20);
                foreach (int group in groups)
                {
                    int word = 0;
                    for (int half = 0; half < 2; half++)
                    {
                        Write(port, new byte[] { 0x1D, 0x28, 0x45, 0x02, 0x00, 0x04, (byte)(group * 2 + 1 + half) });
                        byte[] reply = ReadReply(port, 0x21);
                        for (int bit = 0; bit < 8; bit++)
                        {
                            if (reply[2 + bit] == '1')
                            {
                                word |= 1 << (half * 8 + bit);
                            }
                        }
                    }
                    words[group] = (ushort)word;
                }
                Write(port, EndUserSetting);
            }
            finally
            {
                RaldaNia.IOConnection.Factory.I.ReleasePort(port);
            }
            return words;
        }

        void ICommunicationFacade.WriteMemorySwitches(IPrinterConnection printerConnection, Dictionary<int, ushort[]> changes)
        {
            List<byte> command = new List<byte>();
            if (printerConnection.PrinterEmulation != PrinterEmulation.ESCPOS)
            {
                Dictionary<int, ushort> sent = StarSwitches(printerConnection);
                Dictionary<int, ushort> next = new Dictionary<int, ushort>();
                foreach (KeyValuePair<int, ushort[]> change in changes)
                {
                    ushort word = sent.ContainsKey(change.Key) ? sent[change.Key] : (ushort)0;
                    next[change.Key] = (ushort)((word | change.Value[0]) & ~change.Value[1]);
                    command.AddRange(new byte[] { 0x1B, 0x23, (byte)change.Key.ToString("X")[0], 0x2C });
                    command.AddRange(System.Text.Encoding.ASCII.GetBytes(next[change.Key].ToString("X4")));
                    command.AddRange(new byte[] { 0x0A, 0x00 });
                }
                Send(printerConnection, command.ToArray());
                foreach (KeyValuePair<int, ushort> word in next)
                {
                    sent[word.Key] = word.Value;
                }
                return;
            }
            foreach (KeyValuePair<int, ushort[]> change in changes)
            {
                for (int half = 0; half < 2; half++)
                {
                    if (((change.Value[0] | change.Value[1]) >> (half * 8) & 0xFF) == 0)
                    {
                        continue;
                    }
                    command.Add((byte)(change.Key * 2 + 1 + half));
                    for (int bit = half * 8; bit < half * 8 + 8; bit++)
                    {
                        command.Add((byte)((change.Value[0] & (1 << bit)) != 0 ? '1' : (change.Value[1] & (1 << bit)) != 0 ? '0' : '2'));
                    }
                }
            }
            int length = command.Count + 1;
            command.InsertRange(0, new byte[] { 0x1D, 0x28, 0x45, (byte)(length & 0xFF), (byte)(length >> 8), 0x03 });
            command.AddRange(EndUserSetting);
            Send(printerConnection, command.ToArray());
        }

        /// <summary>
        /// In ESC/POS the data must follow the user setting mode's reply.
        /// </summary>
        private static void Send(IPrinterConnection printerConnection, byte[] data)
        {
            IPort port = OpenPort(printerConnection);
            try
            {
                if (printerConnection.PrinterEmulation == PrinterEmulation.ESCPOS)
                {
                    Write(port, EnterUserSetting);
                    ReadReply(port, 0x20);
                }
                Write(port, data);
            }
            finally
            {
                RaldaNia.IOConnection.Factory.I.ReleasePort(port);
            }
        }

        private static Dictionary<int, ushort> StarSwitches(IPrinterConnection printerConnection)
        {
            string key = printerConnection.PortName + "|" + printerConnection.PortSettings;
            if (!sentStarSwitches.ContainsKey(key))
            {
                sentStarSwitches[key] = new Dictionary<int, ushort>();
            }
            return sentStarSwitches[key];
        }

        private static IPort OpenPort(IPrinterConnection printerConnection)
        {
            IPort port = RaldaNia.IOConnection.Factory.I.GetPort(printerConnection.PortName, printerConnection.PortSettings, 5000);
            if (port == null)
            {
                throw new PortException("GetPort failure.");
            }
            return port;
        }

        private static void Write(IPort port, byte[] data)
        {
            uint offset = 0;
            while (offset < data.Length)
            {
                uint written = port.WritePort(data, offset, (uint)data.Length - offset);
                if (written == 0)
                {
                    throw new PortException("WritePort failure.");
                }
                offset += written;
            }
        }

        /// <summary>
        /// Reads one reply "37h identifier ... 00h", skipping bytes before it; throws when none
        /// comes within ReplyTimeout.
        /// </summary>
        private static byte[] ReadReply(IPort port, byte identifier)
        {
            List<byte> reply = new List<byte>();
            byte[] buffer = new byte[1];
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ReplyTimeout)
            {
                if (port.ReadPort(ref buffer, 0, 1) == 0)
                {
                    Thread.Sleep(20);
                    continue;
                }
                if (reply.Count == 0 && buffer[0] != 0x37 || reply.Count == 1 && buffer[0] != identifier)
                {
                    reply.Clear();
                    continue;
                }
                // d1..d8 are 30h/31h, so the only 00h is the terminator.
                reply.Add(buffer[0]);
                if (buffer[0] == 0x00)
                {
                    return reply.ToArray();
                }
            }
            throw new PortException("No reply from the printer.");
        }
    }
}
