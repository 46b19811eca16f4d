/*
 * Presents a modal editor for a printer logo. The form shows a scaled, dithered preview with size,
 * brightness and dithering controls, and turns each user action into a call on a handler that a
 * subscriber registered through the Subscribe methods. The subscriber answers by pushing a new
 * bitmap and settings back through UpdateLogoPreview, so the form keeps no image state of its own.
 * Initialize must run before the preview is first shown, because it sets the size scrollbar range
 * that the bitmap width has to fit. The doingUIUpdates flag stops control changes made by code
 * from being sent back as new requests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaNia.Helpers.MsgBox;
using RaldaNia.PrinterUtility.LogoStoreFn2.Properties;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    internal partial class LogoEditorView : Form, ILogoEditorView
    {
        private event ChangeBrightnessRequestedHandler changeBrightnessRequestedEvent;
        private event ChangeSizeRequestedHandler changeSizeRequestedEvent;
        private event ChangeDitheringMethodRequestedHandler changeDitheringMethodRequestedEvent;
        private event RestoreOriginalLogoRequestedEventHandler restoreOriginalLogoRequestedEvent;
        private event EditedLogoTestPrintRequestedEventHandler editedLogoTestPrintRequestedEvent;
        private event EditedLogoExportRequestedEventHandler editedLogoExportRequestedEvent;
        private event ClosingLogoEditorWindowRequestedEventHandler closingLogoEditorWindowRequestedEvent;

        /// <summary>
        /// True while code, not the user, sets control values. The ValueChanged and CheckedChanged
        /// handlers return early while it is set; otherwise every preview update would echo a
        /// change request back to the subscriber.
        /// </summary>
        private bool doingUIUpdates;

        internal LogoEditorView() {
            InitializeComponent();
            Icon = Resources.AppIcon;
        }

        DialogResult ILogoEditorView.ShowDialog(ILogo logo) {
            // Brightness is held as a factor and shown as a whole percentage. The cast truncates,
            // so 1.0 shows as 100 and 0.995 as 99.
            UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, (int)(logo.Brightness * 100));
            return ShowDialog();
        }
                
        void ILogoEditorView.UpdateLogoPreview(Bitmap bitmap, DitheringMethod ditheringMethod, int brightness) {
            UpdateLogoPreview(bitmap, ditheringMethod, brightness);
        }

        private void UpdateLogoPreview(Bitmap bitmap, DitheringMethod ditheringMethod, int brightness) {
            doingUIUpdates = true;

            pictureBox_Preview.Image = bitmap;
            // Setting a scrollbar Value outside its Minimum..Maximum range throws
            // ArgumentOutOfRangeException. The bitmap width must therefore lie within the range
            // set in Initialize, and brightness within the 0..209 range from the designer.
            hScrollBar_Size.Value = bitmap.Width;
            label_CurrentSize.Text = bitmap.Width.ToString() + " x " + bitmap.Height.ToString() + Resources.String_Pixels;

            hScrollBar_Brightness.Value = brightness;
            label_CurrentBrightness.Text = brightness.ToString() + " %";

            if (ditheringMethod == DitheringMethod.FloydSteignberg) {
                radioButton_FloydSteirnberg_DitheringMethod.Checked = true;
            }
            else {
                radioButton_Straight_DitheringMethod.Checked = true;
            }

            doingUIUpdates = false;
        }

        Control ILogoEditorView.View { get { return this; } }

        DialogResult ILogoEditorView.ShowMessageBox(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            if (InvokeRequired) {
                DialogResult result = DialogResult.Ignore;
                // Invoke runs the lambda on the UI thread and waits for it to finish, so by the
                // time result is returned it holds the message box's answer rather than the Ignore
                // placeholder.
                Invoke(new System.Windows.Forms.MethodInvoker(() => { result = RaldaNia.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon); }));
                return result;
            } else {
                return RaldaNia.Helpers.MsgBox.Factory.I.New_MsgBoxProvider().Show(text, caption, buttons, icon);
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e) {
            if (closingLogoEditorWindowRequestedEvent != null) {
                // Passes false to mark a cancel, as opposed to the true that the Close button
                // passes.
                closingLogoEditorWindowRequestedEvent(false);
                Close();
            }
        }

        private void button_ExportEditedImage_Click(object sender, EventArgs e) {
            using (SaveFileDialog dialog = new SaveFileDialog()) {
                dialog.Filter = Resources.String_FileFilter;

                // Returns without notifying anyone if the user cancels the save dialog; the using
                // block disposes the dialog in either case.
                if (dialog.ShowDialog() != DialogResult.OK) return;

                if (editedLogoExportRequestedEvent != null) {
                    editedLogoExportRequestedEvent(dialog.FileName);
                }
            }
        }

        void ILogoEditorView.Initialize(String logoName, int maxWidth) {
            doingUIUpdates = true;

            Text = logoName;

            hScrollBar_Size.Minimum = 1;
            // A user can move a scrollbar only up to Maximum - LargeChange + 1, so adding
            // LargeChange - 1 makes maxWidth reachable. For example, with maxWidth 576 and a
            // LargeChange of 10, Maximum is 585 and the top reachable value is 576.
            hScrollBar_Size.Maximum = maxWidth - 1 + hScrollBar_Size.LargeChange;

            doingUIUpdates = false;
        }

        void ILogoEditorView.SubscribeChangeBrightnessRequestedEvent(ChangeBrightnessRequestedHandler handler) {
            changeBrightnessRequestedEvent += handler;
        }

        void ILogoEditorView.SubscribeChangeSizeRequestedEvent(ChangeSizeRequestedHandler handler) {
            changeSizeRequestedEvent += handler;
        }

        void ILogoEditorView.SubscribeChangeDitheringMethodRequestedEvent(ChangeDitheringMethodRequestedHandler handler) {
            changeDitheringMethodRequestedEvent += handler;
        }

        void ILogoEditorView.SubscribeRestoreOriginalLogoRequestedEvent(RestoreOriginalLogoRequestedEventHandler handler) {
            restoreOriginalLogoRequestedEvent += handler;
        }

        void ILogoEditorView.SubscribeEditedLogoTestPrintRequestedEvent(EditedLogoTestPrintRequestedEventHandler handler) {
            editedLogoTestPrintRequestedEvent += handler;
        }

        void ILogoEditorView.SubscribeEditedLogoExportRequestedEvent(EditedLogoExportRequestedEventHandler handler) {
            editedLogoExportRequestedEvent += handler;
        }

        void ILogoEditorView.SubscribeClosingLogoEditorWindowRequestedEvent(ClosingLogoEditorWindowRequestedEventHandler handler) {
            closingLogoEditorWindowRequestedEvent += handler;
        }

        private void hScrollBar_Brightness_ValueChanged(object sender, EventArgs e) {
            if (doingUIUpdates) return;

            if (changeBrightnessRequestedEvent == null) return;
            changeBrightnessRequestedEvent(hScrollBar_Brightness.Value);
        }

        private void hScrollBar_Size_ValueChanged(object sender, EventArgs e) {
            if (doingUIUpdates) return;
            if (changeSizeRequestedEvent == null) return;

            changeSizeRequestedEvent(hScrollBar_Size.Value);
        }

        /// <summary>
        /// Only the Floyd-Steinberg button is wired to this handler. Both radio buttons share one
        /// group box, so checking either one flips this button's Checked state, and this single
        /// handler covers both directions.
        /// </summary>
        private void radioButton_FloydS_CheckedChanged(object sender, EventArgs e) {
            if (doingUIUpdates) return;
            if (changeDitheringMethodRequestedEvent == null) return;

            if (radioButton_FloydSteirnberg_DitheringMethod.Checked) {
                changeDitheringMethodRequestedEvent(DitheringMethod.FloydSteignberg);
            } else {
                changeDitheringMethodRequestedEvent(DitheringMethod.Straight);
            }
        }

        private void button_TestPrint_Click(object sender, EventArgs e) {
            if (doingUIUpdates) return;
            if (editedLogoTestPrintRequestedEvent == null) return;

            editedLogoTestPrintRequestedEvent();
        }

        private void button_RestoreOriginal_Click(object sender, EventArgs e) {
            if (doingUIUpdates) return;
            if (restoreOriginalLogoRequestedEvent == null) return;

            restoreOriginalLogoRequestedEvent();
        }

        private void button_Close_Click(object sender, EventArgs e) {
            if (doingUIUpdates) return;
            if (closingLogoEditorWindowRequestedEvent == null) return;

            // Passes true to mark an accepted edit; the button's DialogResult is OK, which
            // ShowDialog returns to the caller.
            closingLogoEditorWindowRequestedEvent(true);
            Close();
        }
    }
}
