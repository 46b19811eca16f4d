/*
 * Holds one logo image in three stages: the loaded original, a resized copy, and a monochrome
 * dithered copy of that, together with the brightness, dithering method and size that produced
 * them. Each change rebuilds the later stages from an earlier one: Resize starts from the
 * original, ApplyDithering from the resized copy, RestoreOriginal resets everything, and
 * ReloadBitmap rebuilds all three from the kept source bitmap. Only the dithered copy feeds the
 * stored-size estimate, and Printer.StoreLogo sends that same copy.
 */
using System;
using System.IO;
using RaldaNia.Helpers.CommandBuilders;
using RaldaNia.Helpers.Imaging;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    [Serializable]
    internal class Logo : ILogo
    {
        /// <summary>
        /// Export formats, numbered as the export dialog's filter index: 1 is the .SET list.
        /// </summary>
        internal enum ImageDataFormat
        {
            Binary = 1
        }

        /// <summary>
        /// The three working bitmaps are skipped by serialization, so after deserialization they
        /// are null until ReloadBitmap rebuilds them.
        /// </summary>
        [NonSerialized]
        private IBitmap originalBitmap;
        [NonSerialized]
        private IBitmap scaledBitmap;
        [NonSerialized]
        private IBitmap scaledAndDitheredBitmap;

        /// <summary>
        /// A plain System.Drawing copy of the source file; it is serialized with the logo and is
        /// what ReloadBitmap rebuilds from.
        /// </summary>
        private System.Drawing.Bitmap exportBitmap;
        private string filename;
        private float brightness;
        private DitheringMethod ditheringMethod;
        private System.Drawing.Size size;

        /// <summary>
        /// Loads the file twice, once as the working original and once as exportBitmap; the resized
        /// stage starts as the very same object as the original and is dithered with
        /// Floyd-Steinberg at brightness 1.0.
        /// </summary>
        internal Logo(string path)
        {
            originalBitmap = RaldaNia.Helpers.Imaging.Factory.I.New_Bitmap(path);
            scaledBitmap = originalBitmap;
            scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(1.0f);
            exportBitmap = new System.Drawing.Bitmap(path);
            filename = Path.GetFileName(path);
            brightness = 1.0f;
            ditheringMethod = DitheringMethod.FloydSteignberg;
            size = scaledAndDitheredBitmap.Size;
        }

        IBitmap ILogo.OriginalBitmap
        {
            get { return originalBitmap; }
        }

        IBitmap ILogo.ScaledBitmap
        {
            get { return scaledBitmap; }
        }

        IBitmap ILogo.ScaledAndDitheredBitmap
        {
            get
            {
                return scaledAndDitheredBitmap;
            }
        }

        System.Drawing.Bitmap ILogo.ExportBitmap
        {
            get { return exportBitmap; }
        }

        string ILogo.Filename
        {
            get { return filename; }
        }

        int ILogo.FileSize
        {
            // Worked example: if the store command for the dithered bitmap is 1000 bytes, this
            // reports 1000 - 11 + 14 = 1003.
            get { return ESCPOSCommandBuilder.CalculateLogoStoreCommand2Size(scaledAndDitheredBitmap.Bitmap, false) - 11 + 14; }   //  11 = command length except byte_array[n], 14 = command length except byte_array[x2]
        }

        float ILogo.Brightness
        {
            get { return brightness; }
        }

        DitheringMethod ILogo.DitheringMethod
        {
            get { return ditheringMethod; }
        }

        System.Drawing.Size ILogo.Size
        {
            get { return size; }
        }

        /// <summary>
        /// Scales from the original rather than from the previous resized copy, then re-dithers
        /// with the current method and brightness so size and dithered image stay in step.
        /// </summary>
        void ILogo.Resize(int newWidth)
        {
            scaledBitmap = originalBitmap.Resize(newWidth);
            size = scaledBitmap.Size;

            if (ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(brightness);
            }
            else
            {
                scaledAndDitheredBitmap = scaledBitmap.DoStraightToMonochromeDithering(brightness);
            }
        }

        /// <summary>
        /// Stores the new settings before dithering so the dithered copy matches them; the resized
        /// copy and size are left unchanged.
        /// </summary>
        void ILogo.ApplyDithering(DitheringMethod newDitheringMethod, float newBrightness)
        {
            ditheringMethod = newDitheringMethod;
            brightness = newBrightness;

            if (ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(brightness);
            }
            else
            {
                scaledAndDitheredBitmap = scaledBitmap.DoStraightToMonochromeDithering(brightness);
            }
        }

        /// <summary>
        /// Returns to Floyd-Steinberg at brightness 1.0 like the constructor but also resizes with
        /// a width cap: an 800-pixel-wide original becomes 512 wide, a 300-pixel one stays 300.
        /// </summary>
        void ILogo.RestoreOriginal()
        {
            int width;
            if(originalBitmap.Size.Width > 512)
            {
                width = 512;    // maximum width Logo Store V2 1.00 can handle
            }
            else
            {
                width = originalBitmap.Size.Width;
            }

            scaledBitmap = originalBitmap.Resize(width);
            size = scaledBitmap.Size;
            ditheringMethod = DitheringMethod.FloydSteignberg;
            brightness = 1.0f;
            scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(brightness);
        }

        /// <summary>
        /// Rebuilds all three stages from exportBitmap using the stored width, method and
        /// brightness; size itself is not recomputed, so it keeps its serialized value.
        /// </summary>
        void ILogo.ReloadBitmap()
        {
            originalBitmap = RaldaNia.Helpers.Imaging.Factory.I.New_Bitmap(this.exportBitmap);
            scaledBitmap = originalBitmap.Resize(size.Width);

            if (ditheringMethod == DitheringMethod.FloydSteignberg)
            {
                scaledAndDitheredBitmap = scaledBitmap.DoFloydSteinbergDithering(brightness);
            }
            else
            {
                scaledAndDitheredBitmap = scaledBitmap.DoStraightToMonochromeDithering(brightness);
            }
        }
    }
}
