using System;

namespace RaldaNia.Helpers.Process
{
    /// <summary>
    /// INativeMethods over the user32 calls in NativeMethods.
    /// </summary>
    internal class NativeMethodInterperter : INativeMethods
    {
        internal enum ShowWindowStyles
        {
            SW_RESTORE = 9
        }

        bool INativeMethods.SetForgroundWindow(IntPtr hWnd)
        {
            return NativeMethods.SetForegroundWindow(hWnd);
        }

        bool INativeMethods.ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            return NativeMethods.ShowWindow(hWnd, nCmdShow);
        }
    }
}
