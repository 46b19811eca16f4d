/*
 * Declares the single factory method that returns an IProcessStarter.
 */
namespace RaldaNia.Helpers.Process
{
    public interface IFactory
    {
        IProcessStarter New_ProcessStarter();
    }
}
