/*
 * Declares the user32 imports behind the process INativeMethods; each marshals its result
 * explicitly as a Win32 BOOL and saves the last error.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldaNia.Helpers.Process
{
    internal static class NativeMethods
    {
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    }
}
