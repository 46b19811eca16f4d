/*
 * Forwards the two window calls of the process INativeMethods directly to the user32 imports in
 * NativeMethods and returns their results unchanged.
 */
using System;

namespace RaldaNia.Helpers.Process
{
    /// <summary>
    /// INativeMethods over the user32 calls in NativeMethods.
    /// </summary>
    internal class NativeMethodInterpreter : INativeMethods
    {
        /// <summary>
        /// SW_RESTORE is the ShowWindow command that restores a minimized window to its earlier
        /// size and position.
        /// </summary>
        internal enum ShowWindowStyles
        {
            SW_RESTORE = 9
        }

        bool INativeMethods.SetForegroundWindow(IntPtr hWnd)
        {
            return NativeMethods.SetForegroundWindow(hWnd);
        }

        bool INativeMethods.ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            return NativeMethods.ShowWindow(hWnd, nCmdShow);
        }
    }
}
