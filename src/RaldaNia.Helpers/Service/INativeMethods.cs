using System;

namespace RaldaNia.Helpers.Service
{
    /// <summary>
    /// The service configuration calls of advapi32, behind an interface so they can be mocked.
    /// </summary>
    internal interface INativeMethods
    {
        bool QueryServiceConfigW(IntPtr hService, IntPtr lpServiceConfig, uint cbBufSize, out uint pcbBytesNeeded);

        bool ChangeServiceConfigW(IntPtr hService, uint dwServiceType, uint dwStartType, uint dwErrorControl, string lpBinaryPathName, string lpLoadOrderGroup, IntPtr lpdwTagId, string lpDependencies, string lpServiceStartName, string lpPassword, string lpDisplayName);
    }
}
