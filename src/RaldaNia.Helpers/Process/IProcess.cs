using System;

namespace RaldaNia.Helpers.Process
{
    /// <summary>
    /// Interface for process wrapper
    /// </summary>
    public interface IProcess : IDisposable
    {
        #region Methods

        /// <summary>
        /// Waits for exit.
        /// </summary>
        void WaitForExit();

        /// <summary>
        /// Bring this application on front
        /// </summary>
        void BringToFront();

        /// <summary>
        /// Kills this instance.
        /// </summary>
        void Kill();

        #endregion

        #region Properties

        /// <summary>
        /// Gets the exit code.
        /// </summary>
        /// <value>
        /// The exit code.
        /// </value>
        int ExitCode { get; }

        /// <summary>
        /// Gets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        int Id { get; }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        string FileName { get; }

        /// <summary>
        /// Gets the main window.
        /// </summary>
        /// <value>
        /// The main window.
        /// </value>
        IntPtr MainWindow { get; }

        /// <summary>
        /// Gets a value indicating whether this instance has exited.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has exited; otherwise, <c>false</c>.
        /// </value>
        bool HasExited { get; }

        #endregion
    }
}
