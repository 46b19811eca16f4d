namespace RaldaNia.Helpers.Process
{
    /// <summary>
    /// Starts and finds processes.
    /// </summary>
    public interface IProcessStarter
    {
        /// <summary>
        /// Null when no new process was started.
        /// </summary>
        IProcess DoFileVerb(string file, string verb, string workingDirectory);

        IProcess LaunchExecutable(string file, string arguments, string workingDirectory);

        IProcess[] GetExistingProcesses(string processName);

        void BringProcessWindowToFront(IProcess process);

        IProcess GetCurrentProcess();
    }
}
