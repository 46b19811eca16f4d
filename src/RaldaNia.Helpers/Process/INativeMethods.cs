using System;

namespace RaldaNia.Helpers.Process
{
    internal interface INativeMethods
    {
        bool SetForgroundWindow(IntPtr hWnd);

        bool ShowWindow(IntPtr hWnd, int nCmdShow);
    }
}
