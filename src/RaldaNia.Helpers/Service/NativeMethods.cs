/*
 * Declares the advapi32 calls that read and change an installed service's configuration, plus the
 * constant that leaves a numeric setting of ChangeServiceConfigW as it is. Both calls report
 * failure by returning false, and SetLastError keeps the error code for Marshal.GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldaNia.Helpers.Service
{
    /// <summary>
    /// The service control manager entry points (advapi32.dll) behind INativeMethods.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Leaves a numeric setting of ChangeServiceConfigW unchanged.
        /// </summary>
        internal const uint SERVICE_NO_CHANGE = 0xFFFFFFFF;

        /// <summary>
        /// With a buffer that is too small, the call fails and writes the needed size to
        /// pcbBytesNeeded, so a caller can ask for the size first and then call again.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "QueryServiceConfigW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool QueryServiceConfigW(IntPtr hService, IntPtr lpServiceConfig, uint cbBufSize, out uint pcbBytesNeeded);

        /// <summary>
        /// Null strings leave the matching setting unchanged.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "ChangeServiceConfigW", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        internal static extern bool ChangeServiceConfigW(IntPtr hService, uint dwServiceType, uint dwStartType, uint dwErrorControl, string lpBinaryPathName, string lpLoadOrderGroup, IntPtr lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword, string lpDisplayName);
    }
}
