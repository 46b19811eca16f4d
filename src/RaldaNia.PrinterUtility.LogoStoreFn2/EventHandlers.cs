using System.Windows.Forms;
using RaldaNia.Helpers.Imaging;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// Handles an event received from the view of LogoStoreForm.
    /// </summary>
    internal delegate void TestPrintLogoRequestedEventHandler();

    /// <summary>
    /// Handles an event received from the view of LogoStoreForm.
    /// </summary>
    internal delegate void ImportRequestedEventHandler();

    /// <summary>
    /// Handles an event received from the view of LogoStoreForm.
    /// </summary>
    internal delegate void StoreLogoRequestedEventHandler();

    /// <summary>
    /// Handles an event received from the view of LogoStoreForm.
    /// </summary>
    internal delegate void TestPrintStoredLogoRequestedEventHandler();

    /// <summary>
    /// Handles an event received from the view of LogoStoreForm.
    /// </summary>
    internal delegate void TestPrintAllStoredLogoRequestedEventHandler();

    /// <summary>
    /// Handles an event received from the view of LogoStoreForm.
    /// </summary>
    internal delegate void ReloadStoredLogoRequestedEventHandler();

    /// <summary>
    /// Handles an event received from the view of LogoStoreForm.
    /// </summary>
    internal delegate void TestPrintStoredLogoByKeycodeRequestedEventHandler();

    /// <summary>
    /// Handles an event received from the view of LogoStoreForm.
    /// </summary>
    internal delegate void LoadLastSettingRequestedEventHandler();

    /// <summary>
    /// Handles an event received from the view of LogoStoreForm.
    /// </summary>
    internal delegate void LeaveLogoStoreFnRequestedEventHandler();  
  
    /// <summary>
    /// Handles an event received from the view of LogoEditorForm.
    /// </summary>
    internal delegate void RestoreOriginalLogoRequestedEventHandler();
}
