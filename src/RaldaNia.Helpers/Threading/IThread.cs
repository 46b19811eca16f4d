namespace RaldaNia.Helpers.Threading
{
    /// <summary>
    /// A thread that the caller starts, with or without a parameter for its start method.
    /// </summary>
    public interface IThread
    {
        void Start(object parameter);

        void Start();
    }
}
