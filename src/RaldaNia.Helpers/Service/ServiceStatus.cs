namespace RaldaNia.Helpers.Service
{
    /// <summary>
    /// The state a service is in, as ServiceControllerStatus reports it.
    /// </summary>
    public enum ServiceStatus
    {
        ContinuePending,
        Paused,
        PausePending,
        Running,
        StartPending,
        Stopped,
        StopPending
    }
}
