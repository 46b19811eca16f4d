/*
 * Starts, finds and raises processes, wrapping each System.Diagnostics.Process it gets in a
 * Process returned as IProcess. Window raising goes through the nativeMethods and marshalMethods
 * fields, and a failed native call becomes a Win32Exception with the last Win32 error.
 */
using System.Diagnostics;

namespace RaldaNia.Helpers.Process
{
    class ProcessStarter : IProcessStarter
    {
        /// <summary>
        /// These fields are public and assignable, so other implementations can replace them before
        /// BringProcessWindowToFront runs.
        /// </summary>
        public INativeMethods nativeMethods = new NativeMethodInterpreter();
        public IMarshalMethods marshalMethods = new MarshalMethods();

        #region IProcessStarter Members

        IProcess IProcessStarter.DoFileVerb(string file, string verb, string workingDirectory)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(
                new ProcessStartInfo()
                {
                    FileName = file,
                    Verb = verb,
                    WorkingDirectory = workingDirectory
                });
            // Process.Start may return null when no new process starts, such as when the file
            // opens in an already running program; callers then get null.
            if (p == null)
            {
                return null;
            }

            return new Process(p);
        }

        /// <summary>
        /// Unlike DoFileVerb, this passes arguments and sets no verb.
        /// </summary>
        IProcess IProcessStarter.LaunchExecutable(string file, string arguments, string workingDirectory)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(
                new ProcessStartInfo()
                {
                    FileName = file,
                    Arguments = arguments,
                    WorkingDirectory = workingDirectory
                });
            if (p == null)
            {
                return null;
            }

            return new Process(p);
        }

        IProcess[] IProcessStarter.GetExistingProcesses(string processName)
        {
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);

            // An unmatched name yields an empty array, not null.
            IProcess[] retVal = new IProcess[processes.Length];

            for (int index = 0; index < processes.Length; index++)
            {
                retVal[index] = new Process(processes[index]);
            }

            return retVal;
        }

        void IProcessStarter.BringProcessWindowToFront(IProcess process)
        {
            // Focus comes first and restore second; a false result from either throws at once, so
            // a failed focus skips the restore.
            if (!nativeMethods.SetForegroundWindow(process.MainWindow))
            {
                //Throw the error.
                throw new System.ComponentModel.Win32Exception(marshalMethods.GetLastWin32Error());
            }

            if (!nativeMethods.ShowWindow(process.MainWindow, (int)NativeMethodInterpreter.ShowWindowStyles.SW_RESTORE))
            {
                //Throw the error.
                throw new System.ComponentModel.Win32Exception(marshalMethods.GetLastWin32Error());
            }
        }

        IProcess IProcessStarter.GetCurrentProcess()
        {
            return new Process(System.Diagnostics.Process.GetCurrentProcess());
        }

        #endregion
    }
}
