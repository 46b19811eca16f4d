namespace RaldaNia.Helpers.Service
{
    public class Factory : IFactory
    {
        static public IFactory I = new Factory();

        /// <summary>
        /// Create a new IServiceToolBox object that provides access to the specified service.
        /// </summary>
        /// <returns>An initialized IServiceToolBox object that provides access to the service.</returns>
        /// <param name="serviceName">The service to manage.</param>
        IServiceToolBox IFactory.New_ServiceToolBox(string serviceName)
        {
            // Each call gives a new toolbox bound to the given name; no native handle is held
            // between calls.
            return new ServiceToolBox(serviceName);
        }
    }
}
