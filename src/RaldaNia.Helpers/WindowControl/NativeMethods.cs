/*
 * Declares the user32 calls that find a top-level window by its title, restore it and bring it to
 * the foreground.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldaNia.Helpers.WindowControl
{
    internal static class NativeMethods
    {
        /// <summary>
        /// The ShowWindow command that restores a minimized or maximized window.
        /// </summary>
        internal const int SW_RESTORE = 9;

        /// <summary>
        /// A null class name matches windows by title alone.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern IntPtr FindWindowW(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
