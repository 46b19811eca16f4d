namespace RaldaNia.Helpers.MSITools
{
    /// <summary>
    /// Numeric values must stay as they are, since they are compared against installer results.
    /// </summary>
    public enum INSTALLSTATE
    {
        

        /// <summary>
        /// Module is not loaded.
        /// </summary>
        INSTALLSTATE_NOTUSED = -7,
        
        /// <summary>
        /// Module is bad.
        /// </summary>
        INSTALLSTATE_BADCONFIG = -6,
        
        /// <summary>
        /// Module is incomplete.
        /// </summary>
        INSTALLSTATE_INCOMPLETE = -5,
        
        /// <summary>
        /// Module is unavailable.
        /// </summary>
        INSTALLSTATE_SOURCEABSENT = -4,
        
        /// <summary>
        /// Module requires more data.
        /// </summary>
        INSTALLSTATE_MOREDATA = -3,
        
        /// <summary>
        /// Invalid presentation path or destination path.
        /// </summary>
        INSTALLSTATE_INVALIDARG = -2,
        
        /// <summary>
        /// State is unknown or products or features were not specified.
        /// </summary>
        INSTALLSTATE_UNKNOWN = -1,

        /// <summary>
        /// One or more of the files required to run the feature is missing or an invalid installation; rerun setup.
        /// </summary>
        INSTALLSTATE_BROKEN = 0,

        /// <summary>
        /// The feature is advertised but not installed.
        /// </summary>
        INSTALLSTATE_ADVERTISED = 1,

        /// <summary>
        /// The feature is advertised and is removed.
        /// </summary>
        INSTALLSTATE_REMOVED = 1,

        /// <summary>
        /// The feature is not installed.
        /// </summary>
        INSTALLSTATE_ABSENT = 2,

        /// <summary>
        /// The feature is installed locally.
        /// </summary>
        INSTALLSTATE_LOCAL = 3,

        /// <summary>
        /// The feature will run from the source of the installation.
        /// </summary>
        INSTALLSTATE_SOURCE = 4,

        /// <summary>Install the feature with its default installation configuration.</summary>
        INSTALLSTATE_DEFAULT = 5
        
    }

    /// <summary>
    /// Values from 1 to 5 select the base level; the 0x20 to 0x100 values are flags that can be
    /// OR-ed onto a base level.
    /// </summary>
    public enum INSTALLUILEVEL
    {
        /// <summary>
        /// Leaves the current UI level unchanged.
        /// </summary>
        INSTALLUILEVEL_NOCHANGE = 0,

        /// <summary>
        /// Sets setup default action.
        /// </summary>
        INSTALLUILEVEL_DEFAULT = 1,

        /// <summary>
        /// UI level shows no dialog boxes
        /// </summary>
        INSTALLUILEVEL_NONE = 2,

        /// <summary>
        /// Shows cost estimation, progress and errors.
        /// </summary>
        INSTALLUILEVEL_BASIC = 3,

        /// <summary>
        /// Shows cost estimation, progress, errors, and modal alert boxes. 
        /// </summary>
        INSTALLUILEVEL_REDUCED = 4,

        /// <summary>
        /// Shows complete installer UI.
        /// </summary>
        INSTALLUILEVEL_FULL = 5,

        /// <summary>
        /// Uses the ending dialog; INSTALLUILEVEL_ENDDIALOG
        /// </summary>
        INSTALLUILEVEL_ENDDIALOG = 0x80,

        /// <summary>
        /// Displays only a progress dialog; INSTALLUILEVEL_PROGRESSONLY
        /// </summary>
        INSTALLUILEVEL_PROGRESSONLY = 0x40,

        /// <summary>
        /// Displays progress or ending dialog; INSTALLUILEVEL_HIDECANCEL
        /// </summary>
        INSTALLUILEVEL_HIDECANCEL = 0x20,

        /// <summary>
        /// Ignore source list.
        /// </summary>
        INSTALLUILEVEL_SOURCERESONLY = 0x100
    }

}
