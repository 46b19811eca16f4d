namespace RaldaNia.Helpers.Service
{
    /// <summary>
    /// Starts, stops and configures one installed Windows service.
    /// </summary>
    public interface IServiceToolBox
    {
        void StartService();

        void StopService();

        StartupType StartUpType { get; set; }

        ServiceStatus Status { get; }

        /// <summary>
        /// The service's binary path as registered with the service control manager.
        /// </summary>
        string Location { get; }
    }
}
