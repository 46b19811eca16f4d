namespace RaldaNia.Helpers
{
    /// <summary>
    /// Supplies the last Win32 error code that Process reads after a failed native call.
    /// </summary>
    internal interface IMarshalMethods
    {
        /// <summary>
        /// Gets the last win32 error.
        /// </summary>
        int GetLastWin32Error();
    }
}
