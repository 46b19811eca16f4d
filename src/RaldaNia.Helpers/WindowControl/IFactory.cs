namespace RaldaNia.Helpers.WindowControl
{
    public interface IFactory
    {
        IWindowControl New_WindowControl();

        /// <summary>
        /// Null when no top-level window has this title.
        /// </summary>
        IManagedWindow New_ManagedWindow(string title);
    }
}
