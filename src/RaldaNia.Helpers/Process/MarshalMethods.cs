/*
 * Returns the last Win32 error code through the IMarshalMethods interface instead of calling
 * Marshal directly.
 */
using System.Runtime.InteropServices;

namespace RaldaNia.Helpers.Process
{
    internal class MarshalMethods : IMarshalMethods
    {
        int IMarshalMethods.GetLastWin32Error()
        {
            return Marshal.GetLastWin32Error();
        }
    }
}
