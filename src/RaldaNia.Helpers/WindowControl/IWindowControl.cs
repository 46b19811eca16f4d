namespace RaldaNia.Helpers.WindowControl
{
    /// <summary>
    /// Window control services; nothing calls a member yet.
    /// </summary>
    public interface IWindowControl
    {
    }
}
