/*
 * Edits one logo that the caller passes in and reflects every change back into the view's preview.
 * The constructor records the logo's pre-edit width, brightness and dithering method, subscribes a
 * handler for each view request, then initializes the view and opens it as a dialog. Each edit
 * handler changes the shared logo and then pushes the new bitmap, dithering method and a
 * brightness percent to the view. On close without saving, the recorded values are applied again,
 * so the caller's logo object holds the edits only when they are kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaldaNia.Helpers.CommandBuilders;
using RaldaNia.PrinterUtility.LogoStoreFn2.Properties;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    ///     ロゴ編集画面のプレゼンターを表します。
    /// </summary>
    internal class LogoEditorPresenter
    {
        #region Private Fields

        private ILogoEditorView view;
        private ILogo logo;
        private int maxPrintableWidth;
        private int defPrintableWidth;

        /// <summary>
        /// Holds whether a resize wider than the recommended printable width still needs its
        /// one-time warning.
        /// </summary>
        private bool warnOnOversizeRequest;
        
        /// <summary>
        /// The width, brightness and dithering method are captured before any edit so that closing
        /// without saving can put the logo back.
        /// </summary>
        private int preEditWidth;
        private float preEditBrightness;
        private DitheringMethod preEditDitheringMethod;
        
        private IPrinterConnection printerConnection;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        ///     Viewに関連付けた、<c>LogoEditorPresenter</c>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="_view">このPresenterに関連付けるView</param>
        /// <param name="_maxPrintableWidth">ロゴ印刷の最大印刷可能幅</param>
        /// <param name="_defPrintableWidth">ロゴ印刷の推奨印刷可能幅</param>
        /// <param name="_logo">編集を行う<see cref="ILogo"/>インターフェイスの実装インスタンス</param>
        /// <param name="_printerConnection">使用するプリンターの<see cref="IPrinterConnection"/>インターフェイスの実装インスタンス</param>
        internal LogoEditorPresenter(ILogoEditorView _view, int _maxPrintableWidth, int _defPrintableWidth, ILogo _logo, IPrinterConnection _printerConnection)
        {
            view = _view;

            logo = _logo;
            printerConnection = _printerConnection;

            preEditWidth = logo.ScaledAndDitheredBitmap.Size.Width;
            preEditBrightness = logo.Brightness;
            preEditDitheringMethod = logo.DitheringMethod;

            maxPrintableWidth = _maxPrintableWidth;
            defPrintableWidth = _defPrintableWidth;

            // Warns only for a logo that starts within the recommended width. For example, with a
            // recommended width of 512, a 400-pixel-wide logo gets the warning, but a
            // 600-pixel-wide one never does.
            warnOnOversizeRequest = logo.Size.Width <= defPrintableWidth;

            // ロゴプレビューの明度加工。
            view.SubscribeChangeBrightnessRequestedEvent(new ChangeBrightnessRequestedHandler(WhenChangeBrightnessRequested));

            // ロゴプレビューのサイズ変更。
            view.SubscribeChangeSizeRequestedEvent(new ChangeSizeRequestedHandler(WhenChangeLogoSizeRequested));

            // ロゴプレビューのディザリング変更。
            view.SubscribeChangeDitheringMethodRequestedEvent(new ChangeDitheringMethodRequestedHandler(WhenChangeDitheringMethodRequested));

            // ロゴプレビューを元の状態へ戻す。
            view.SubscribeRestoreOriginalLogoRequestedEvent(new RestoreOriginalLogoRequestedEventHandler(WhenRestoreOriginalLogoRequested));

            // テスト印刷。
            view.SubscribeEditedLogoTestPrintRequestedEvent(new EditedLogoTestPrintRequestedEventHandler(WhenEditedLogoTestPrintRequested));

            // ロゴプレビューのBMPファイル書き出し。
            view.SubscribeEditedLogoExportRequestedEvent(new EditedLogoExportRequestedEventHandler(WhenEditedLogoExportRequested));

            // プレビュー画面の終了時。
            view.SubscribeClosingLogoEditorWindowRequestedEvent(new ClosingLogoEditorWindowRequestedEventHandler(WhenClosingLogoEditorRequested));
            
            // View を初期化する。
            string filename = System.IO.Path.GetFileName(logo.Filename);
            // The view is initialized with the bare file name before it is shown. All handlers are
            // subscribed above, so requests raised by the dialog are already routed here.
            view.Initialize(filename, maxPrintableWidth);
            // View を表示する。
            view.ShowDialog(logo);
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// The view reports brightness as an integer percent, while the logo stores it as a
        /// fraction.
        /// </summary>
        private void WhenChangeBrightnessRequested(int newBrightness)
        {
            // A negative percent is ignored, so the logo and the preview stay unchanged.
            if (newBrightness < 0f) return;

            // Converts the percent to a fraction, so 75 becomes 0.75f. The current dithering is
            // applied again at that brightness.
            logo.ApplyDithering(logo.DitheringMethod, newBrightness / 100.0f);
            view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, newBrightness);
        }

        private void WhenChangeLogoSizeRequested(int newWidth)
        {
            // 推奨印刷可能幅より、リサイズのサイズが大きくなる時、一度だけ警告する。
            if (warnOnOversizeRequest && newWidth > defPrintableWidth)
            {
                view.ShowMessageBox(Resources.String_WarnOnResizeOverDefPrintableWidth, Resources.String_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Clearing the flag means the warning is shown only once for the life of this
                // presenter, even if the width drops back below the limit and rises again.
                warnOnOversizeRequest = false;
            }

            // The width is passed to the logo even after the warning. Only the warning depends on
            // the width; no size limit is enforced here.
            logo.Resize(newWidth);
            // Turns the fraction back into a percent for the view. Going through decimal keeps the
            // seven significant digits of the float, so 0.7f gives 70 after the (int) cast drops
            // the fraction.
            decimal brightness = (decimal)logo.Brightness * 100.0m;
            view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, (int)brightness);
        }

        private void WhenChangeDitheringMethodRequested(DitheringMethod ditheringMethod)
        {
            logo.ApplyDithering(ditheringMethod, logo.Brightness);
            decimal brightness = (decimal)logo.Brightness * 100.0m;

            view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, (int)brightness);
        }

        private void WhenRestoreOriginalLogoRequested()
        {
            // After restoring, the logo's own brightness and dithering are read back, so the view
            // shows whatever values the restore produced.
            logo.RestoreOriginal();
            decimal brightness = (decimal)logo.Brightness * 100.0m;

            view.UpdateLogoPreview(logo.ScaledAndDitheredBitmap.Bitmap, logo.DitheringMethod, (int)brightness);
        }

        private void WhenEditedLogoExportRequested(string filePath)
        {
            // Any exception from saving, such as a bad path or a denied write, is caught and
            // reported to the user as a failure message, without being rethrown.
            try
            {
                // 加工後のロゴの内容を、指定されたパスへ保存する。
                logo.ScaledAndDitheredBitmap.Bitmap.Save(filePath);
            }
            catch
            {
                view.ShowMessageBox(Resources.String_FileCouldNotBeSaved,
                                    Resources.String_Failure,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
            }
        }

        private void WhenEditedLogoTestPrintRequested()
        {
            PrinterModel printerModel = printerConnection.PrinterModel;

            // プリンターエミュレーションは必ずESC/POSが設定されているはず。
            if (printerConnection.PrinterEmulation == PrinterEmulation.NONE)
            {
                // Thrown rather than shown to the user, so it leaves the handler and reaches the
                // view's event source.
                throw new NotSupportedException();
            }

            // ロゴコマンドの作成。
            byte[] logoCommand = new byte[]{ };
            // An image command is built only for these two models. For any other model the logo
            // command stays empty, and only the full cut command reaches the printer.
            if (printerModel == PrinterModel.FT90Series || printerModel == PrinterModel.FT90Series2)
            {
                logoCommand = ESCPOSCommandBuilder.BuildThermalImagePrintCommand(logo.ScaledAndDitheredBitmap.Bitmap);
            }
            // カットコマンド作成（全カット指定）。
            byte[] cutCommand = ESCPOSCommandBuilder.BuildCutCommand(ESCPOSCommandBuilder.CutType.Full_LF_100_0_0);

            // ロゴ印刷。コネクションの詳細設定は Printer クラスに移譲した。
            printerConnection.SendDataToPrinter(view.View,
                                                new byte[][] { logoCommand, cutCommand },
                                                new int[2],
                                                5000,
                                                30000,
                                                ProgressBarStyle.Continuous,
                                                Resources.String_ProgressBarTitle_PrintingLogo,
                                                true);
        }

        private void WhenClosingLogoEditorRequested(bool saveChangeToLogo)
        {
            // When the changes are saved, nothing is done, and the logo keeps its edited state.
            if (!saveChangeToLogo)
            {
                // 開いたときの状態に戻しておく。
                logo.Resize(preEditWidth);
                // Runs after the resize, so the restored dithering method and brightness apply to
                // the bitmap at the original width.
                logo.ApplyDithering(preEditDitheringMethod, preEditBrightness);
            }
        }

        #endregion Private Methods
    }
}
