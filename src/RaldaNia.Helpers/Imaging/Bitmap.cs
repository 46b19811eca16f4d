/*
 * Adapts a System.Drawing bitmap to IBitmap, either loading it from a file or wrapping one passed
 * in. Resize and the two dithering methods leave the wrapped bitmap untouched: each works on a
 * fresh copy and returns that copy in a new wrapper. Both dithering methods make every pixel pure
 * black or white, using GetGrayLevel, which averages the colour channels, scales the average by
 * the intensity factor and treats fully transparent pixels as white.
 */
using System;
using System.Drawing;

namespace RaldaNia.Helpers.Imaging {
    [Serializable]
    class Bitmap : IBitmap {

        private global::System.Drawing.Bitmap bitmap;


        public Bitmap(string path) {
            // The image is decoded while the stream is open and copied into a bitmap of its own,
            // since a bitmap made from a stream needs that stream for as long as it lives; the
            // stream is closed once the constructor returns.
            using (System.IO.FileStream sourceStream = System.IO.File.OpenRead(path))
            using (global::System.Drawing.Bitmap decoded = new global::System.Drawing.Bitmap(sourceStream)) {
                this.bitmap = new global::System.Drawing.Bitmap(decoded);
            }
        }

        /// <summary>
        /// Keeps the given bitmap itself rather than a copy, so later changes made to it through
        /// other references show through this wrapper.
        /// </summary>
        public Bitmap(global::System.Drawing.Bitmap original) {
            this.bitmap = original;
        }


        #region IBitmap Members


        /// <summary>
        /// Returns the wrapped instance directly, so callers share it with this object.
        /// </summary>
        global::System.Drawing.Bitmap IBitmap.Bitmap {
            get { return bitmap; }
        }

        global::System.Drawing.Size IBitmap.Size {
            get { return this.bitmap.Size; }
        }
        

        IBitmap IBitmap.DoStraightToMonochromeDithering(float intensity) {

            // Works on a copy so the wrapped bitmap stays unchanged; each pixel is read before it
            // is overwritten, so thresholding in place is fine.
            global::System.Drawing.Bitmap source = new global::System.Drawing.Bitmap(bitmap);

            for (int i = 0; i < source.Width; i++) {

                for (int j = 0; j < source.Height; j++) {

                    Color pixel = source.GetPixel(i, j);

                    // Plain threshold with no error carried over; e.g. a gray level of 150 becomes
                    // white and 100 becomes black.
                    if (GetGrayLevel(pixel, intensity) > 127) {

                        source.SetPixel(i, j, Color.White);
                    
                    } else {

                        source.SetPixel(i, j, Color.Black);
                    }
                }
            }

            return new Bitmap(source);
        }
        
        IBitmap IBitmap.DoFloydSteinbergDithering(float intensity) {

            global::System.Drawing.Bitmap newBitmap = new global::System.Drawing.Bitmap(bitmap);

            // Holds accumulated darkness rather than brightness; values never go negative because
            // 255 is only subtracted once they reach 255.
            int[,] error = new int[bitmap.Width, bitmap.Height];

            for (int i = 0; i < bitmap.Height; i++) {

                // Even rows run left to right and odd rows right to left, so the diffusion pattern
                // is mirrored on odd rows and error does not build up on one side.
                if ((i & 1) == 0) {

                    for (int j = 0; j < bitmap.Width; j++) {

                        Color oldPixel = bitmap.GetPixel(j, i);

                        // Adds this pixel's darkness to what neighbours already sent; e.g. gray
                        // 128 adds 127.
                        error[j, i] += 255 - GetGrayLevel(oldPixel, intensity);

                        // Once accumulated darkness reaches 255 the pixel is drawn black and that
                        // amount is used up; whatever remains is spread on.
                        if (error[j, i] >= 255) {

                            error[j, i] -= 255;
                            
                            newBitmap.SetPixel(j, i, Color.Black);

                        } else {

                            newBitmap.SetPixel(j, i, Color.White);
                        }

                        // Integer division drops the remainder; e.g. 127 gives 7, sending 49 to
                        // the next pixel, 35 below, 21 below-behind and 7 below-ahead, while 15 is
                        // lost.
                        int distrErr = error[j, i] / 16;

                        // Shares aimed past the image edge are skipped and simply lost.
                        if (j < bitmap.Width - 1) {
                            error[j + 1, i] += distrErr * 7;
                        }

                        if (i < bitmap.Height - 1) {

                            error[j, i + 1] += distrErr * 5;

                            if (j > 0) error[j - 1, i + 1] += distrErr * 3;

                            if (j < bitmap.Width - 1) error[j + 1, i + 1] += distrErr * 1;
                        }
                    }


                } else {

                    for (int j = bitmap.Width - 1; j >= 0; j--) {

                        Color oldPixel = bitmap.GetPixel(j, i);

                        error[j, i] += 255 - GetGrayLevel(oldPixel, intensity);

                        if (error[j, i] >= 255) {

                            error[j, i] -= 255;

                            newBitmap.SetPixel(j, i, Color.Black);

                        } else {

                            newBitmap.SetPixel(j, i, Color.White);
                        }


                        int distrErr = error[j, i] / 16;

                        if (j > 0) {
                            // Mirror of the even-row weights: on odd rows the 7/16 share goes to
                            // the left neighbour.
                            error[j - 1, i] += distrErr * 7;
                        }

                        if (i < bitmap.Height - 1) {

                            error[j, i + 1] += distrErr * 5;

                            if (j < bitmap.Width - 1) error[j + 1, i + 1] += distrErr * 3;

                            if (j > 0) error[j - 1, i + 1] += distrErr * 1;
                        }
                    }
                }
            }

            return new Bitmap(newBitmap);
        }

        IBitmap IBitmap.Resize(int newWidth) {

            // Keeps the aspect ratio; e.g. 800x600 resized to width 400 gives height 300.
            int newHeight = (int)(bitmap.Height * ((float)newWidth / bitmap.Width));

            // Very wide images can round down to zero height, e.g. 1000x3 to width 100 gives 0.3,
            // so the height is kept at least 1.
            if (newHeight == 0) {
                newHeight = 1;
            }

            global::System.Drawing.Bitmap newBitmap = new global::System.Drawing.Bitmap(bitmap, new Size(newWidth, newHeight));

            return new Bitmap(newBitmap);
        }

        #endregion

        /// <summary>
        /// Получает уровень серого. 
        /// </summary>
        private byte GetGrayLevel(Color source, float intensity) {

            // Fully transparent pixels count as white whatever their colour channels hold.
            if (source.A == 0) {
                return 255;
            }

            // The average is an integer division done before scaling; e.g. R100 G150 B200 averages
            // 150, intensity 1.5 gives 225, and intensity 2 gives 300, which is then clamped to
            // 255.
            int gray = (int)((source.R + source.G + source.B) / 3 * intensity);

            if (gray > 255) {

                gray = 255;
            }

            return (byte)gray;
        }

    }
}
