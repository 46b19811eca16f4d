using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace RaldaNia.Helpers.CommandBuilders
{
    /// <summary>
    /// Builds ESC/POS byte sequences. Images become 1-bit raster data: rows of (width + 7) / 8
    /// bytes, the most significant bit is the leftmost dot, and a dark, opaque pixel is a printed
    /// dot.
    /// </summary>
    public static class ESCPOSCommandBuilder
    {
        /// <summary>
        /// Color of the stored graphics. Auto stores a monochrome image in the first color.
        /// </summary>
        public enum ColorType
        {
            Auto
        }

        /// <summary>
        /// Full_LF_100_0_0: a line feed, then GS V 65 0 (feed to the cutting position and full cut).
        /// </summary>
        public enum CutType
        {
            Full_LF_100_0_0
        }

        /// <summary>
        /// Bytes of GS 8 L fn 67 that are counted in its parameter p1..p4 besides the image data:
        /// m fn a kc1 kc2 b xL xH yL yH c.
        /// </summary>
        private const int LogoStoreParameterHeaderLength = 11;
        /// <summary>
        /// GS 8 L p1 p2 p3 p4, which precede the counted part.
        /// </summary>
        private const int LogoStoreFunctionHeaderLength = 7;

        /// <summary>
        /// GS v 0 m xL xH yL yH d1..dk: prints the bitmap as a raster bit image (normal size).
        /// </summary>
        public static byte[] BuildThermalImagePrintCommand(Bitmap bitmap)
        {
            int widthBytes = (bitmap.Width + 7) / 8;
            byte[] raster = ToRaster(bitmap);
            byte[] command = new byte[8 + raster.Length];
            command[0] = 0x1D;
            command[1] = 0x76;
            command[2] = 0x30;
            command[3] = 0x00;
            command[4] = (byte)(widthBytes & 0xFF);
            command[5] = (byte)(widthBytes >> 8);
            command[6] = (byte)(bitmap.Height & 0xFF);
            command[7] = (byte)(bitmap.Height >> 8);
            Array.Copy(raster, 0, command, 8, raster.Length);
            return command;
        }

        public static byte[] BuildLogoStoreCommand2(Bitmap bitmap, char[] keyCode)
        {
            return BuildLogoStoreCommand2(bitmap, keyCode, ColorType.Auto);
        }

        /// <summary>
        /// GS 8 L p1 p2 p3 p4 m fn a kc1 kc2 b xL xH yL yH c d1..dk with m = 48, fn = 67 (define NV
        /// graphics data, raster format), a = 48 (monochrome), b = 1 (one color), c = 49 (first
        /// color). The first 18 bytes are this header; the raster data follows.
        /// </summary>
        public static byte[] BuildLogoStoreCommand2(Bitmap bitmap, char[] keyCode, ColorType colorType)
        {
            byte[] raster = ToRaster(bitmap);
            int parameterLength = LogoStoreParameterHeaderLength + raster.Length;
            byte[] command = new byte[LogoStoreFunctionHeaderLength + parameterLength];
            byte[] header = {
                0x1D, 0x38, 0x4C,
                (byte)parameterLength, (byte)(parameterLength >> 8), (byte)(parameterLength >> 16), (byte)(parameterLength >> 24),
                0x30, 0x43, 0x30,
                (byte)keyCode[0], (byte)keyCode[1],
                0x01,
                (byte)(bitmap.Width & 0xFF), (byte)(bitmap.Width >> 8),
                (byte)(bitmap.Height & 0xFF), (byte)(bitmap.Height >> 8),
                0x31 };
            Array.Copy(header, command, header.Length);
            Array.Copy(raster, 0, command, header.Length, raster.Length);
            return command;
        }

        /// <summary>
        /// Length of BuildLogoStoreCommand2's output without building it. withFunctionHeader false
        /// gives the part counted by p1..p4 (the 11 parameter bytes plus the image data), true the
        /// whole command.
        /// </summary>
        public static int CalculateLogoStoreCommand2Size(Bitmap bitmap, bool withFunctionHeader)
        {
            int size = LogoStoreParameterHeaderLength + ((bitmap.Width + 7) / 8) * bitmap.Height;
            if (withFunctionHeader)
            {
                size += LogoStoreFunctionHeaderLength;
            }
            return size;
        }

        public static byte[] BuildCutCommand(CutType cutType)
        {
            // CutType has a single member (Full_LF_100_0_0).
            return new byte[] { 0x0A, 0x1D, 0x56, 0x41, 0x00 };
        }

        private static byte[] ToRaster(Bitmap bitmap)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            int widthBytes = (width + 7) / 8;
            byte[] raster = new byte[widthBytes * height];

            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                int[] row = new int[width];
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), row, 0, width);
                    for (int x = 0; x < width; x++)
                    {
                        Color c = Color.FromArgb(row[x]);
                        if (c.A >= 128 && (c.R * 299 + c.G * 587 + c.B * 114) < 128000)
                        {
                            raster[y * widthBytes + x / 8] |= (byte)(0x80 >> (x % 8));
                        }
                    }
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return raster;
        }
    }
}
