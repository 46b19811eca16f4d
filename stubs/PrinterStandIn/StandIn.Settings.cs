// Stand-in: the printer's memory switches, as 005 PrinterSettingsFn's CommunicationFacade uses them:
// ESC/POS user setup commands GS ( E (fn 1 enter, fn 2 end, fn 3 set switches with '0'/'1'/'2' =
// clear/set/keep per bit, fn 4 transmit one switch) and Star's ESC # N , n1 n2 n3 n4 LF NUL (set
// memory switch N to four hex digits). Every switch starts at 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PrinterStandIn
{
    internal partial class StandIn
    {
        /// <summary>ESC/POS switches by number: bit i is d(i+1).</summary>
        internal readonly Dictionary<byte, byte> MemorySwitches = new Dictionary<byte, byte>();

        /// <summary>Star memory switches by their hex digit N.</summary>
        internal readonly Dictionary<char, ushort> StarMemorySwitches = new Dictionary<char, ushort>();

        /// <summary>GS ( E pL pH fn ...: pL pH count the bytes after them.</summary>
        [Command(0x1D, 0x28, 0x45)]
        private int UserSetup(byte[] data, int at, int end, Stream reply)
        {
            if (end - at < 6)
            {
                return 0;
            }
            int length = 5 + (data[at + 3] | data[at + 4] << 8);
            if (end - at < length)
            {
                return 0;
            }
            switch (data[at + 5])
            {
                case 1:  // enter the user setting mode
                    reply.Write(new byte[] { 0x37, 0x20, 0x00 }, 0, 3);
                    break;
                case 3:  // [a d1..d8]...
                    for (int p = at + 6; p + 9 <= at + length; p += 9)
                    {
                        byte value;
                        MemorySwitches.TryGetValue(data[p], out value);
                        for (int bit = 0; bit < 8; bit++)
                        {
                            if (data[p + 1 + bit] == '0')
                            {
                                value &= (byte)~(1 << bit);
                            }
                            else if (data[p + 1 + bit] == '1')
                            {
                                value |= (byte)(1 << bit);
                            }
                        }
                        MemorySwitches[data[p]] = value;
                    }
                    break;
                case 4:  // transmit switch a
                    byte current;
                    MemorySwitches.TryGetValue(data[at + 6], out current);
                    reply.WriteByte(0x37);
                    reply.WriteByte(0x21);
                    for (int bit = 0; bit < 8; bit++)
                    {
                        reply.WriteByte((byte)((current & (1 << bit)) != 0 ? '1' : '0'));
                    }
                    reply.WriteByte(0x00);
                    break;
            }
            return length;
        }

        /// <summary>ESC # N , n1 n2 n3 n4 LF NUL</summary>
        [Command(0x1B, 0x23)]
        private int StarMemorySwitch(byte[] data, int at, int end, Stream reply)
        {
            if (end - at < 10)
            {
                return 0;
            }
            StarMemorySwitches[(char)data[at + 2]] = Convert.ToUInt16(Encoding.ASCII.GetString(data, at + 4, 4), 16);
            return 10;
        }
    }
}
