namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    using System.Drawing;
    using RaldaNia.Helpers.Imaging;

    /// <summary>
    /// Represent a logo.
    /// Domain layer.
    /// </summary>
    internal interface ILogo
    {
        #region バインドプロパティ

        /// <summary>
        /// Gets an original bitmap.
        /// </summary>
        IBitmap OriginalBitmap { get; }

        /// <summary>
        /// Gets a scaled bitmap.
        /// </summary>
        IBitmap ScaledBitmap { get; }

        /// <summary>
        /// Gets a logo bitmap. This is scaled and dithered.
        /// </summary>
        IBitmap ScaledAndDitheredBitmap { get; }

        /// <summary>
        /// Gets an orginal bitmap as BMP file image.
        /// </summary>
        Bitmap ExportBitmap { get; }

        /// <summary>
        /// Gets a file name.
        /// </summary>
        string Filename { get; }

        /// <summary>
        /// Gets a file size.
        /// </summary>
        int FileSize { get; }

        /// <summary>
        /// Gets a brightness used to make the bitmap.
        /// </summary>
        float Brightness { get; }

        /// <summary>
        /// Gets a dithering method used to make the bitmap.
        /// </summary>
        DitheringMethod DitheringMethod { get; }

        /// <summary>
        /// Gets the size of the bitmap.
        /// </summary>
        Size Size { get; }

        #endregion バインドプロパティ

        #region メソッド

        /// <summary>
        /// Restores the original bitmap. 
        /// This restoring does not include to restore the brightness value.
        /// </summary>
        void RestoreOriginal();

        /// <summary>
        /// Resizes the bitmap.
        /// </summary>
        /// <param name="newWidth"> A new width. It keeps a logo's aspect ratio. </param>
        void Resize(int newWidth);

        /// <summary>
        /// Applies the dithering for a logo.
        /// </summary>
        /// <param name="ditheringMethod">A dithering method.</param>
        /// <param name="brightness">A brightness.</param>
        void ApplyDithering(DitheringMethod ditheringMethod, float brightness);

        /// <summary>
        /// Reloads a bitmap.
        /// </summary>
        void ReloadBitmap();

        #endregion メソッド
    }
}
