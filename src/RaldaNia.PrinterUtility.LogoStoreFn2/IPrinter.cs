/*
 * Operations on the connected printer's logo store: printing, storing, deleting, listing key
 * codes, reading capacity and reading a per-logo check value. Commands report success as bool; in
 * Printer the queries return null or an empty string on failure.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using IBitmap = RaldaNia.Helpers.Imaging.IBitmap;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal interface IPrinter
    {
        bool PrintBitmap(IBitmap bitmap);
        bool PrintLogo(string keycode);
        bool PrintAllLogo();
        bool DeleteLogo(string KeyCode);
        bool DeleteLogo(ICollection<string> keycodes);
        bool DeleteAllLogo();
        string[] GetStoredKeyCode(out bool isStoredLogoOver40);
        int? GetPrinterCapacity(RaldaNia.PrinterUtility.LogoStoreFn2.Printer.PRINTER_CAPACITY_TYPE capacityType);
        bool StoreLogo(string keyCode, ILogo logo, string title);
        string GetCRC(string keyCode);
    }
}
