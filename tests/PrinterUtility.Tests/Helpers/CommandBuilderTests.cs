/*
 * Checks the bytes of the ESC/POS and Star command builders and of the CRC-32 helper against
 * values worked out by hand. One small bitmap from SmallBitmap feeds the raster print command,
 * both overloads of the logo store command and its size calculation, so every expected array ends
 * with the same four raster bytes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using RaldaNia.Helpers.CommandBuilders;
using RaldaNia.Helpers.CRC;
using Xunit;

namespace PrinterUtility.Tests.Helpers
{
    public class CommandBuilderTests
    {
        /// <summary>
        /// 10 x 2 dots, black at (0,0), (9,0) and (1,1): raster rows 80 40 and 40 00.
        /// </summary>
        static Bitmap SmallBitmap()
        {
            // A width of 10 needs two bytes per raster row (10 / 8 rounded up); the last six bits
            // of each row's second byte stay 0.
            Bitmap bitmap = new Bitmap(10, 2);
            using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(Color.White);
            bitmap.SetPixel(0, 0, Color.Black);
            bitmap.SetPixel(9, 0, Color.Black);
            bitmap.SetPixel(1, 1, Color.Black);
            return bitmap;
        }

        [Fact]
        public void EscPos_ImagePrintLogoStoreAndCut()
        {
            using (Bitmap bitmap = SmallBitmap())
            {
                // After 1D 76 30 and mode 0 come the width in bytes (2, 0) and the height in dots
                // (2, 0) as low/high pairs. Pixel (9,0) is bit 9 of its row, which puts 0x40 in
                // that row's second byte.
                Assert.Equal(new byte[] { 0x1D, 0x76, 0x30, 0x00, 2, 0, 2, 0, 0x80, 0x40, 0x40, 0x00 },
                    ESCPOSCommandBuilder.BuildThermalImagePrintCommand(bitmap));

                byte[] store = ESCPOSCommandBuilder.BuildLogoStoreCommand2(bitmap, new[] { 'A', '1' }, ESCPOSCommandBuilder.ColorType.Auto);
                Assert.Equal(new byte[] { 0x1D, 0x38, 0x4C, 15, 0, 0, 0, 0x30, 0x43, 0x30, (byte)'A', (byte)'1', 0x01, 10, 0, 2, 0, 0x31,
                                          0x80, 0x40, 0x40, 0x00 }, store);
                // LogoStoreFn2 stores with the two-argument form and checks the CRC against the Auto form.
                Assert.Equal(store, ESCPOSCommandBuilder.BuildLogoStoreCommand2(bitmap, new[] { 'A', '1' }));
                // LogoStoreFn2's Logo.FileSize: the size counted by p1..p4 (11 + data).
                Assert.Equal(15, ESCPOSCommandBuilder.CalculateLogoStoreCommand2Size(bitmap, false));
                // With the header counted the size is 22: the seven bytes 1D 38 4C and p1..p4,
                // then the 15 bytes they count.
                Assert.Equal(store.Length, ESCPOSCommandBuilder.CalculateLogoStoreCommand2Size(bitmap, true));
            }
            Assert.Equal(new byte[] { 0x0A, 0x1D, 0x56, 0x41, 0x00 }, ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.Full_LF_100_0_0));
            Assert.Equal(new byte[] { 1, 2, 3 }, StarCommandBuilder.Projection(new List<byte[]> { new byte[] { 1 }, new byte[0], new byte[] { 2, 3 } }));
        }

        [Fact]
        public void Crc32_OfCheckString_IsFourCharsMostSignificantFirst()
        {
            // CRC-32 check value of "123456789" is 0xCBF43926.
            Assert.Equal("\u00CB\u00F4\u0039\u0026", CRCCalculator.CalculateCRC(CRCCalculator.CRC_TYPE.CRC_32, Encoding.ASCII.GetBytes("123456789")));
        }
    }
}
