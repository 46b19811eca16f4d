using System.Drawing;
using System.Windows.Forms;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// The wrapper interface of a view for LogoEditorForm. 
    /// </summary>
    internal interface ILogoEditorView
    {
        #region メソッド

        /// <summary>
        /// [Change brightness] button is clicked or a brightness value is changed.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeChangeBrightnessRequestedEvent(ChangeBrightnessRequestedHandler handler);

        /// <summary>
        /// [Change size] button is clicked or a width value is changed.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeChangeSizeRequestedEvent(ChangeSizeRequestedHandler handler);

        /// <summary>
        /// The selected dithering method is changed.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeChangeDitheringMethodRequestedEvent(ChangeDitheringMethodRequestedHandler handler);

        /// <summary>
        /// [Restore original] button is clicked.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeRestoreOriginalLogoRequestedEvent(RestoreOriginalLogoRequestedEventHandler handler);

        /// <summary>
        /// [Test print] button is clicked.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeEditedLogoTestPrintRequestedEvent(EditedLogoTestPrintRequestedEventHandler handler);

        /// <summary>
        /// [Export] button is clicked.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeEditedLogoExportRequestedEvent(EditedLogoExportRequestedEventHandler handler);

        /// <summary>
        /// The logo editor window is being closed.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeClosingLogoEditorWindowRequestedEvent(ClosingLogoEditorWindowRequestedEventHandler handler);

        /// <summary>
        /// Duplicated the method of Form.ShowDialog()
        /// </summary>
        /// <param name="logo">A selected logo</param>
        /// <returns>DialogResult</returns>
        DialogResult ShowDialog(ILogo logo);

        /// <summary>
        /// Updates the logo preview image.
        /// </summary>
        /// <param name="bitmap">A preview image.</param>
        /// <param name="ditheringMethod">A current dithering method.</param>
        /// <param name="brightness">A current brightness.</param>
        void UpdateLogoPreview(Bitmap bitmap, DitheringMethod ditheringMethod, int brightness);
        
        /// <summary>
        /// Initialize a view.
        /// </summary>
        /// <param name="logoName">Selected logo name.</param>
        /// <param name="maxWidth"> A max width to print.</param>
        void Initialize(string logoName, int maxWidth);

        /// <summary>
        /// Gets the control
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Displays a message box. Duplicated the method of MessageBox.
        /// </summary>
        /// <param name="text">The text to display in the message box.</param>
        /// <param name="caption">The text to display in the title bar of the message box.</param>
        /// <param name="buttons">One of the System.Windows.Forms.MessageBoxButtons values that specifies which buttons to display in the message box.</param>
        /// <param name="icon">One of the System.Windows.Forms.MessageBoxIcon values that specifies which icon to display in the message box.</param>
        /// <returns>One of the System.Windows.Forms.DialogResult values.</returns>
        DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        #endregion メソッド
    }
}
