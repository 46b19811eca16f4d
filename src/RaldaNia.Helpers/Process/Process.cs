/*
 * Wraps a System.Diagnostics.Process behind IProcess and forwards most members straight to it.
 * FileName gives the process name rather than a path. BringToFront passes the main window handle
 * to the native SetForegroundWindow. If that call fails, it throws a Win32Exception built from the
 * last error code that IMarshalMethods reports. Dispose releases the wrapped process and cancels
 * finalization, while the finalizer only marks the object disposed.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace RaldaNia.Helpers.Process
{
    /// <summary>
    /// Wrapper for process object
    /// </summary>
    class Process : IProcess, IDisposable
    {
        private System.Diagnostics.Process process;
        private bool disposed;
        /// <summary>
        /// Supplies the error code for the exception thrown when BringToFront fails.
        /// </summary>
        private IMarshalMethods marshal;

        /// <summary>
        /// Initializes a new instance of the <see cref="Process"/> class.
        /// </summary>
        /// <param name="_process">The _process.</param>
        public Process(System.Diagnostics.Process _process)
        {
            process = _process;

            marshal = new MarshalMethods();
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="Process"/> class.
        /// </summary>
        ~Process()
        {
            // Passing false keeps the finalizer away from the wrapped process, since that managed
            // object may already have been finalized.
            Dispose(false);
        }

        void IProcess.WaitForExit()
        {
            process.WaitForExit();
        }
        int IProcess.ExitCode
        {
            get { return process.ExitCode; }
        }
        int IProcess.Id
        {
            get { return process.Id; }
        }
        string IProcess.FileName
        {
            get { return process.ProcessName; }
        }

        IntPtr IProcess.MainWindow
        {
            get { return process.MainWindowHandle; }
        }
        bool IProcess.HasExited
        {
            get { return process.HasExited; }
        }
		
        void IProcess.BringToFront()
        {
            // bring to front
            if (!NativeMethods.SetForegroundWindow(process.MainWindowHandle))
            {
                throw new Win32Exception(marshal.GetLastWin32Error());
            }
        }
        void IProcess.Kill()
        {
            process.Kill();
        }

        public void Dispose()
        {
            Dispose(true);
            // The wrapped process is already released, so the finalizer need not run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gives the same handle as IProcess.MainWindow without a cast to the interface.
        /// </summary>
        public IntPtr MainWindow
        {
            get
            {
                return process.MainWindowHandle;
            }
        }

        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).
                    process.Dispose();
                }
                disposed = true;
            }
        }
    }
}
