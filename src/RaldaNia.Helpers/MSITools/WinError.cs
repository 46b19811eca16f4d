namespace RaldaNia.Helpers.MSITools
{
    /// <summary>
    /// The Win32 result codes the installer calls return (winerror.h).
    /// </summary>
    internal enum WinError
    {
        ERROR_SUCCESS = 0,
        ERROR_NO_MORE_ITEMS = 259
    }
}
