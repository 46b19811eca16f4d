namespace RaldaNia.Helpers.Service
{
    /// <summary>
    /// How the service control manager starts the service (start types 2, 3 and 4).
    /// </summary>
    public enum StartupType
    {
        AUTOMATIC,
        MANUAL,
        DISABLED
    }
}
