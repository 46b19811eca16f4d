namespace RaldaNia.Helpers.WindowControl
{
    /// <summary>
    /// A top-level window of any process, found by its title.
    /// </summary>
    public interface IManagedWindow
    {
        /// <summary>
        /// Restores the window from minimized or maximized.
        /// </summary>
        void SetWindowStateNormal();

        void SetWindowToForeground();
    }
}
