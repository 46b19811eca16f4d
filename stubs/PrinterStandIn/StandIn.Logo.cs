// Stand-in: the printer's logo memory (NV graphics), as 002 LogoStoreFn2's Printer uses it: GS 8 L
// define (fn 67), delete one (fn 66), delete all (fn 65 "CLR"), print one (fn 69), the key-code list
// (fn 64 "KC"), total and free capacity (fn 48, fn 51), and the CRC query ESC GS ) L; also GS v 0
// raster images, taken whole so that their data is not read as commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PrinterStandIn
{
    internal partial class StandIn
    {
        /// <summary>Size of the logo memory in bytes.</summary>
        internal int LogoCapacity = 393216;

        /// <summary>Stored logos by key code: the image data that followed the 18-byte define header.</summary>
        internal readonly SortedDictionary<string, byte[]> Logos = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);

        /// <summary>Bytes a stored logo takes besides its image data (as 002 Logo.FileSize counts them).</summary>
        private const int LogoHeaderSize = 14;

        private int FreeLogoCapacity()
        {
            int free = LogoCapacity;
            foreach (byte[] image in Logos.Values)
            {
                free -= image.Length + LogoHeaderSize;
            }
            return free;
        }

        /// <summary>GS 8 L p1 p2 p3 p4 m fn ...: p1..p4 count the bytes after them.</summary>
        [Command(0x1D, 0x38, 0x4C)]
        private int LogoMemory(byte[] data, int at, int end, Stream reply)
        {
            if (end - at < 9)
            {
                return 0;
            }
            long length = 7 + (data[at + 3] | data[at + 4] << 8 | data[at + 5] << 16 | (long)data[at + 6] << 24);
            if (end - at < length)
            {
                return 0;
            }
            string key = length >= 11 ? Encoding.ASCII.GetString(data, at + 9, 2) : "";
            switch (data[at + 8])
            {
                case 0x43:  // define: a kc1 kc2 b xL xH yL yH c d1..dk; refused when it doesn't fit
                    key = Encoding.ASCII.GetString(data, at + 10, 2);
                    byte[] image = new byte[length - 18];
                    Array.Copy(data, at + 18, image, 0, image.Length);
                    byte[] old;
                    int free = FreeLogoCapacity() + (Logos.TryGetValue(key, out old) ? old.Length + LogoHeaderSize : 0);
                    if (image.Length + LogoHeaderSize <= free)
                    {
                        Logos[key] = image;
                    }
                    break;
                case 0x42:
                    Logos.Remove(key);
                    break;
                case 0x41:
                    if (key == "CL" && length == 12 && data[at + 11] == 0x52)
                    {
                        Logos.Clear();
                    }
                    break;
                case 0x40:  // 37 72, 40 (or 41 when over 40 are stored: the first 40 follow), key codes, NUL
                    reply.Write(new byte[] { 0x37, 0x72, (byte)(Logos.Count > 40 ? 0x41 : 0x40) }, 0, 3);
                    int listed = 0;
                    foreach (string code in Logos.Keys)
                    {
                        if (listed++ == 40)
                        {
                            break;
                        }
                        reply.Write(Encoding.ASCII.GetBytes(code), 0, 2);
                    }
                    reply.WriteByte(0x00);
                    break;
                case 0x30:
                case 0x33:  // 37 30 (total) or 37 31 (free), decimal digits, NUL
                    bool total = data[at + 8] == 0x30;
                    byte[] digits = Encoding.ASCII.GetBytes((total ? LogoCapacity : FreeLogoCapacity()).ToString());
                    reply.Write(new byte[] { 0x37, (byte)(total ? 0x30 : 0x31) }, 0, 2);
                    reply.Write(digits, 0, digits.Length);
                    reply.WriteByte(0x00);
                    break;
            }
            return (int)length;
        }

        /// <summary>
        /// ESC GS ) L pL pH m kc1 kc2: echoes the request, then the CRC-32 of the logo's image data
        /// as four bytes, most significant first (none when no logo has that key code), then LF NUL.
        /// </summary>
        [Command(0x1B, 0x1D, 0x29, 0x4C)]
        private int LogoCrc(byte[] data, int at, int end, Stream reply)
        {
            if (end - at < 6 || end - at < 6 + (data[at + 4] | data[at + 5] << 8))
            {
                return 0;
            }
            int length = 6 + (data[at + 4] | data[at + 5] << 8);
            reply.Write(data, at, length);
            byte[] image;
            if (length == 9 && Logos.TryGetValue(Encoding.ASCII.GetString(data, at + 7, 2), out image))
            {
                uint crc = 0xFFFFFFFF;
                foreach (byte b in image)
                {
                    crc ^= b;
                    for (int i = 0; i < 8; i++)
                    {
                        crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                    }
                }
                crc ^= 0xFFFFFFFF;
                reply.Write(new byte[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc }, 0, 4);
            }
            reply.Write(new byte[] { 0x0A, 0x00 }, 0, 2);
            return length;
        }

        /// <summary>GS v 0 m xL xH yL yH d1..dk: a raster image to print, k = (xL + xH * 256) * (yL + yH * 256).</summary>
        [Command(0x1D, 0x76, 0x30)]
        private int RasterImage(byte[] data, int at, int end, Stream reply)
        {
            if (end - at < 8)
            {
                return 0;
            }
            int length = 8 + (data[at + 4] | data[at + 5] << 8) * (data[at + 6] | data[at + 7] << 8);
            return end - at < length ? 0 : length;
        }
    }
}
