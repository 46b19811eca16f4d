/*
 * Puts two window calls, foreground and show state, behind a replaceable interface.
 */
using System;

namespace RaldaNia.Helpers.Process
{
    internal interface INativeMethods
    {
        bool SetForegroundWindow(IntPtr hWnd);

        bool ShowWindow(IntPtr hWnd, int nCmdShow);
    }
}
