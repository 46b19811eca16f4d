/*
 * P/Invoke bindings to msi.dll. ExactSpelling makes each import bind to the named W export as
 * written, and CharSet.Unicode passes the strings as UTF-16 to match those exports.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace RaldaNia.Helpers.MSITools
{
    /// <summary>
    /// The Windows Installer entry points (msi.dll) that MSIToolBox calls, under their Unicode
    /// names.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Returns a Win32 code such as those in WinError. ERROR_NO_MORE_ITEMS means iProductIndex
        /// is past the last related product; otherwise the product code is written into
        /// lpProductBuf.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiEnumRelatedProductsW", CharSet = CharSet.Unicode, ExactSpelling = true)]
        internal static extern uint MsiEnumRelatedProductsW(string lpUpgradeCode, uint dwReserved, uint iProductIndex, StringBuilder lpProductBuf);

        [DllImport("msi.dll", EntryPoint = "MsiUseFeatureW", CharSet = CharSet.Unicode, ExactSpelling = true)]
        internal static extern INSTALLSTATE MsiUseFeatureW(string szProduct, string szFeature);

        /// <summary>
        /// Returns a Win32 result code rather than throwing.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiConfigureFeatureW", CharSet = CharSet.Unicode, ExactSpelling = true)]
        internal static extern uint MsiConfigureFeatureW(string szProduct, string szFeature, INSTALLSTATE eInstallState);

        /// <summary>
        /// Returns the previous UI level. Through phWnd it takes the new owner window and gives
        /// back the previous one. It has no CharSet because it passes no strings.
        /// </summary>
        [DllImport("msi.dll", EntryPoint = "MsiSetInternalUI", ExactSpelling = true)]
        internal static extern INSTALLUILEVEL MsiSetInternalUI(INSTALLUILEVEL dwUILevel, ref IntPtr phWnd);

        [DllImport("msi.dll", EntryPoint = "MsiQueryFeatureStateW", CharSet = CharSet.Unicode, ExactSpelling = true)]
        internal static extern INSTALLSTATE MsiQueryFeatureStateW(string szProduct, string szFeature);
    }
}
