using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RaldaNia.Helpers.WindowControl
{
    internal class ManagedWindow : IManagedWindow
    {
        IntPtr handle;

        ManagedWindow(IntPtr handle)
        {
            this.handle = handle;
        }

        /// <summary>
        /// Null when no top-level window has this title.
        /// </summary>
        internal static ManagedWindow GetWindow(string title)
        {
            IntPtr handle = NativeMethods.FindWindowW(null, title);
            if (handle == IntPtr.Zero)
            {
                return null;
            }
            return new ManagedWindow(handle);
        }

        void IManagedWindow.SetWindowStateNormal()
        {
            // ShowWindow returns the previous visibility, not success, so it is not checked.
            NativeMethods.ShowWindow(handle, NativeMethods.SW_RESTORE);
        }

        void IManagedWindow.SetWindowToForeground()
        {
            if (!NativeMethods.SetForegroundWindow(handle))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }
    }
}
