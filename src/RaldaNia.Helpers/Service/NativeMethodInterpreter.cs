using System;

namespace RaldaNia.Helpers.Service
{
    /// <summary>
    /// Abstraction for calling native methods. The actual calls are static so they don't need to be injected into the
    /// class, but if we hold calling those methods from the methods we are testing here, it gives us a place that holds
    /// to the mocked native methods and can be swapped for the unit testing phase.
    /// </summary>
    class NativeMethodInterpreter : INativeMethods
    {
        /// <summary>
        /// Pass through for native method QueryServiceConfigW.
        /// </summary>
        /// <param name="hService"></param>
        /// <param name="lpServiceConfig"></param>
        /// <param name="cbBufSize"></param>
        /// <param name="pcbBytesNeeded"></param>
        /// <returns></returns>
        bool INativeMethods.QueryServiceConfigW(IntPtr hService, IntPtr lpServiceConfig, uint cbBufSize, out uint pcbBytesNeeded)
        {
            // Passing a zero buffer with size 0 returns false and sets pcbBytesNeeded to the size
            // required.
            return NativeMethods.QueryServiceConfigW(hService, lpServiceConfig, cbBufSize, out pcbBytesNeeded);
        }

        /// <summary>
        /// Pass through for native method ChangeServiceConfigW.
        /// </summary>
        /// <param name="hService"></param>
        /// <param name="dwServiceType"></param>
        /// <param name="dwStartType"></param>
        /// <param name="dwErrorControl"></param>
        /// <param name="lpBinaryPathName"></param>
        /// <param name="lpLoadOrderGroup"></param>
        /// <param name="lpdwTagId"></param>
        /// <param name="lpDependencies"></param>
        /// <param name="lpServiceStartName"></param>
        /// <param name="lpPassword"></param>
        /// <param name="lpDisplayName"></param>
        /// <returns></returns>
        bool INativeMethods.ChangeServiceConfigW(IntPtr hService, uint dwServiceType, uint dwStartType, uint dwErrorControl, string lpBinaryPathName, string lpLoadOrderGroup, IntPtr lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword, string lpDisplayName)
        {
            // Passing SERVICE_NO_CHANGE for a number, or null for a string, leaves that setting
            // unchanged.
            return NativeMethods.ChangeServiceConfigW(hService, dwServiceType, dwStartType, dwErrorControl, lpBinaryPathName, 
                lpLoadOrderGroup, lpdwTagId, lpDependencies, lpServiceStartName, lpPassword, lpDisplayName);
        }
    }
}
