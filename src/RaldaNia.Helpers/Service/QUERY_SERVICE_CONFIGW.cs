using System.Runtime.InteropServices;

namespace RaldaNia.Helpers.Service
{
    /// <summary>
    /// The native QUERY_SERVICE_CONFIGW layout; the strings are copied out when the structure is
    /// marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct QUERY_SERVICE_CONFIGW
    {
        public uint dwServiceType;
        public uint dwStartType;
        public uint dwErrorControl;
        public string lpBinaryPathName;
        public string lpLoadOrderGroup;
        public uint dwTagId;
        public string lpDependencies;
        public string lpServiceStartName;
        public string lpDisplayName;
    }
}
