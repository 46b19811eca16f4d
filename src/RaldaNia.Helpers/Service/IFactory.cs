/*
 * Creates the tool box that controls the service with the given name.
 */
namespace RaldaNia.Helpers.Service
{
    public interface IFactory
    {
        IServiceToolBox New_ServiceToolBox(string serviceName);
    }
}
