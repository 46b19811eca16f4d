using RaldaNia.Helpers.Imaging;
using System.Collections.Generic;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// Represent a printer used in LogoStoreFn2
    /// </summary>
    internal interface IPrinter
    {
        #region メソッド

        /// <summary>
        /// Prints a logo.
        /// </summary>
        /// <param name="bitmap">A logo bitmap to be printed.</param>
        /// <returns>True if succeeded. False if failed.</returns>
        bool PrintBitmap(IBitmap bitmap);

        /// <summary>
        /// Prints a stored logo.
        /// </summary>
        /// <param name="keycode">A keycode to be printed.</param>
        /// <returns>True if succeeded. False if failed.</returns>
        bool PrintLogo(string keycode);

        /// <summary>
        /// Prints a whole stored logo.
        /// </summary>
        /// <returns>True if succeeded. False if failed.</returns>
        bool PrintAllLogo();

        /// <summary>
        /// Deletes a stored logo.
        /// </summary>
        /// <param name="keycode">A keycode to be deleted.</param>
        /// <returns>True if succeeded. False if failed.</returns>
        bool DeleteLogo(string keycode);

        /// <summary>
        /// Deletes multiple stored logos.
        /// </summary>
        /// <param name="keycodes">A collection of keycodes to be deleted.</param>
        /// <returns>True if succeeded. False if failed.</returns>
        bool DeleteLogo(ICollection<string> keycodes);

        /// <summary>
        /// Deletes a whole stored logo.
        /// </summary>
        /// <returns>True if succeeded. False if failed.</returns>
        bool DeleteAllLogo();

        /// <summary>
        /// Gets a stored logo keycodes. If failed, returns null.
        /// </summary>
        /// <param name="isStoredLogoOver40">(OUT)If the stored logos in printer is over 40, returns False, otherwise True, If failed, returns False.</param>
        /// <returns>Returns an array of stored logo keycodes</returns>
        string[] GetStoredKeyCode(out bool isStoredLogoOver40);

        /// <summary>
        /// Stores the logo on the printer.
        /// </summary>
        /// <param name="keyCode">Keycode to which the logo is stored.</param>
        /// <param name="logo">A logo to be stored.</param>
        /// <param name="title">The name of the logo. Used for label when it is printed using pick button.</param>
        /// <returns>True if succeeded. False if failed.</returns>
        bool StoreLogo(string keyCode, ILogo logo, string title);

        /// <summary>
        /// Gets either of the printer capacity. 
        /// </summary>
        /// <param name="capacityType">A type of capacity to be get.</param>
        /// <returns>Printer capacity. Failed, returns null.</returns>
        int? GetPrinterCapacity(Printer.PRINTER_CAPACITY_TYPE capacityType);
        
        /// <summary>
        /// Gets the CRC of a stored logo.
        /// </summary>
        /// <param name="keyCode">The keycode of the stored logo.</param>
        /// <returns>The CRC.</returns>
        string GetCRC(string keyCode);

        #endregion メソッド
    }
}
