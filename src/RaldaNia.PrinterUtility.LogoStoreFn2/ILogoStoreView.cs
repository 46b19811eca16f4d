using System.Collections.Generic;
using System.Windows.Forms;
using RaldaNia.Helpers.Imaging;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// The wrapper interface of a view for LogoStoreForm. 
    /// </summary>
    internal interface ILogoStoreView
    {
        #region メソッド

        /// <summary>
        /// [Add logo] button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeAddLogoRequestedEvent(AddLogoRequestedEventHandler handler);

        /// <summary>
        /// [Del] or [Del All] button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeDeleteLogoRequestedEvent(DeleteLogoRequestedEventHandler handler);

        /// <summary>
        /// [Test print] button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeTestPrintRequestedEvent(TestPrintLogoRequestedEventHandler handler);

        /// <summary>
        /// [Export] button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeExportRequestedEvent(ExportRequestedEventHandler handler);

        /// <summary>
        /// [Import] button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeImportRequestedEvent(ImportRequestedEventHandler handler);

        /// <summary>
        /// [Edit logo] button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeEditLogoRequestedEventHandler(EditLogoRequestedEventHandler handler);

        /// <summary>
        /// [Store Logo] button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeStoreLogoRequestedEventHandler(StoreLogoRequestedEventHandler handler);

        /// <summary>
        /// Selected logo index is changed. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeChangeSelectedLogoRequestedEvent(ChangeSelectedLogoRequestedEventHandler handler);

        /// <summary>
        /// Editing a keycode is requested. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeEditKeyCodeRequestedEvent(EditKeyCodeRequestedEventHandler handler);

        /// <summary>
        /// [Test Print] (stored logo) button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeTestPrintStoredLogoRequestedEvent(TestPrintStoredLogoRequestedEventHandler handler);

        /// <summary>
        /// [Del] (stored logo) button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeDeleteStoredLogoRequestedEvent(DeleteStoredLogoRequestedEventHandler handler);

        /// <summary>
        /// [All Print](stored logo) button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeTestPrintAllStoredLogoRequestedEvent(TestPrintAllStoredLogoRequestedEventHandler handler);

        /// <summary>
        /// [Del All](stored logo) button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeDeleteAllStoredLogoRequestedEvent(DeleteAllStoredLogoRequestedEventHandler handler);

        /// <summary>
        /// [Reload] (stored logo) button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeReloadStoredLogoRequestedEvent(ReloadStoredLogoRequestedEventHandler handler);

        /// <summary>
        /// [Test Print] (manual keycode) button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeTestPrintStoredLogoByKeycodeRequestedEvent(TestPrintStoredLogoByKeycodeRequestedEventHandler handler);

        /// <summary>
        /// [Del] (manual keycode) button is clicked. View is sending a event to an presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeDeleteStoredLogoByKeycodeRequestedEvent(DeleteStoredLogoByKeycodeRequestedEventHandler handler);

        /// <summary>
        /// Form is loaded. This event is sent presenter.
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeLoadLastSettingRequestedEvent(LoadLastSettingRequestedEventHandler handler);

        /// <summary>
        /// [Exit].
        /// </summary>
        /// <param name="handler">Event handler.</param>
        void SubscribeLeaveLogoStoreFnRequestedEvent(LeaveLogoStoreFnRequestedEventHandler handler);

        /// <summary>
        /// Gets the control.
        /// </summary>
        Control View { get; }

        /// <summary>
        /// Refreshes the logo list in the view.
        /// </summary>
        /// <param name="logoList">logo list</param>
        void RefreshLogoList(Dictionary<string, ILogo> logoList);

        /// <summary>
        /// Refreshes the whole UI.
        /// </summary>
        void RefreshUI();

        /// <summary>
        /// Shows AddLogoFile dialog. 
        /// </summary>
        /// <returns>Returns file names selected by a user. If a user cancels this dialog, null.</returns>
        string[] ShowAddLogoFileDialog();

        /// <summary>
        /// Shows ExportFile dialog.
        /// </summary>
        /// <param name="filename">The specified file name for export.</param>
        /// <param name="filterIndex">The file type for export. The value corresponds to [Filter Index] at SaveDialog.</param>
        /// <returns>True if a path is selected. False if the dialog is cancelled.</returns>
        bool ShowExportFileDialog(out string filename, out int filterIndex);

        /// <summary>
        /// Shows ImportFile dialog
        /// </summary>
        /// <returns> The filename to be imported. null if a user cancels the dialog.</returns>
        string ShowImportFileDialog();

        /// <summary>
        /// Gets indices of the logo listview. 
        /// </summary>
        /// <returns> indices </returns>
        int[] GetSelectedLogoListIndices();

        /// <summary>
        /// Gets selected keycodes in the Stored logo list view
        /// </summary>
        string[] GetSelectedStoredLogoKeyCodes();

        /// <summary>
        /// Sets a logo preview image. This is a scaled and dithered logo image (IBitmap).
        /// </summary>
        /// <param name="bitmap">An image of a selected logo.</param>
        void SetPreviewImage(Helpers.Imaging.IBitmap bitmap);

        /// <summary>
        /// Sets printer capacities.
        /// </summary>
        /// <param name="total">Total capacity. Sets null to disable it.</param>
        /// <param name="free">Free capacity. Sets null to disable it.</param>
        /// <param name="stored">Stored capacity. Sets null to disable it.</param>
        /// <param name="rest">Rest capacity. Sets null to disable it.</param>
        void SetPrinterCapacity(int? total, int? free, int? stored, int? rest);

        /// <summary>
        /// Shows or hides the group box for specifying a keycode.
        /// </summary>
        /// <param name="isVisible">True to show it, false to hide it.</param>
        void SetSpecifyKeyCodeGroupBoxVisible(bool isVisible);

        /// <summary>
        /// Gets a keycode which is specified by a user.
        /// </summary>
        /// <returns>A specified keycode</returns>
        string GetSpecifiedKeyCode();

        /// <summary>
        /// Gets the currently selected keycodes.
        /// </summary>
        /// <returns>The keycodes</returns>
        string[] GetSelectedKeyCode();

        /// <summary>
        /// Gets a keycode at the index position.
        /// </summary>
        /// <param name="index">the index of the key code to get</param>
        /// <returns>the keycode</returns>
        string GetEditingKeyCode(int index);

        /// <summary>
        /// Shows a keycode below the preview image.
        /// </summary>
        /// <param name="KeyCode">keycode to show</param>
        void ShowStoredKeyCode(string[] KeyCode);

        /// <summary>
        /// Set the Focus to the Logo list.
        /// </summary>
        void SetFocusToLogoList();

        /// <summary>
        /// Set the Focus to the Stored Logo list.
        /// </summary>
        void SetFocusToStoredLogoList();

        /// <summary>
        /// Clears all items from LogoList view.
        /// </summary>
        void ClearLogoList();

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
