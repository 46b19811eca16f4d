namespace RaldaNia.PrinterUtility.LogoStoreFn2.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは ResGen または Visual Studio のようなツールを使用して StronglyTypedResourceBuilder
    // クラスによって自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RaldaNia.PrinterUtility.LogoStoreFn2.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon AppIcon {
            get {
                object obj = ResourceManager.GetObject("AppIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型 (Icon) のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Image_UtilityFnIcon {
            get {
                object obj = ResourceManager.GetObject("Image_UtilityFnIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   AsciiCode に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_AsciiCode {
            get {
                return ResourceManager.GetString("String_AsciiCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存するコードが 0001 以外の時確認する文。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_ClearAllLogos_Confirmation {
            get {
                return ResourceManager.GetString("String_ClearAllLogos_Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プリンターとの通信に失敗しました。プリンターを確認してやり直してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_CommProblem_CheckPrinter_TryAgain {
            get {
                return ResourceManager.GetString("String_CommProblem_CheckPrinter_TryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Confirmation {
            get {
                return ResourceManager.GetString("String_Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴ削除時の問い合わせ文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_DeleteLogo_Confirmation {
            get {
                return ResourceManager.GetString("String_DeleteLogo_Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   このロゴをホストコンピュータに保存する時、印刷プリンターが稼動していることを
        ///（店頭プリンター稼動不要）、確認したか聞く文。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Export_ByBinaryFile_Confirmation_Message {
            get {
                return ResourceManager.GetString("String_Export_ByBinaryFile_Confirmation_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EXPORT 時のファイルビルド のファイルフィルターに使用する定型 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_ExportFileFilter {
            get {
                return ResourceManager.GetString("String_ExportFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存時の確認文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_ExportLogoSaveDialog {
            get {
                return ResourceManager.GetString("String_ExportLogoSaveDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   失敗 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Failure {
            get {
                return ResourceManager.GetString("String_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが保存できません… に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_FileCouldNotBeSaved {
            get {
                return ResourceManager.GetString("String_FileCouldNotBeSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルフィルター に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_FileFilter {
            get {
                return ResourceManager.GetString("String_FileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが存在しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_FileNotFound {
            get {
                return ResourceManager.GetString("String_FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IMAGEファイル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_filterImage {
            get {
                return ResourceManager.GetString("String_filterImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   PRNファイル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_filterPrn {
            get {
                return ResourceManager.GetString("String_filterPrn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SETファイル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_filterSet {
            get {
                return ResourceManager.GetString("String_filterSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   情報取得に失敗にしました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_GettingPrinterInfoFailed {
            get {
                return ResourceManager.GetString("String_GettingPrinterInfoFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   インポートエラー に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_ImportError {
            get {
                return ResourceManager.GetString("String_ImportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   IMPORT 時のファイルビルド に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_ImportFileFilter {
            get {
                return ResourceManager.GetString("String_ImportFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   読み込みファイル選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_ImportLogoOpenDialog {
            get {
                return ResourceManager.GetString("String_ImportLogoOpenDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴキー設定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_InputKeyCode {
            get {
                return ResourceManager.GetString("String_InputKeyCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴキー設定が不正です。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_InvalidKeyCodeCharacter {
            get {
                return ResourceManager.GetString("String_InvalidKeyCodeCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された登録番号コードは、すでに他のロゴで使用されています。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_KeyCodeIsAlreadyUsed {
            get {
                return ResourceManager.GetString("String_KeyCodeIsAlreadyUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴキーは１桁以上、４桁以下で入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_KeyCodeLength {
            get {
                return ResourceManager.GetString("String_KeyCodeLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前回データ読み込み に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LoadingLastEditData {
            get {
                return ResourceManager.GetString("String_LoadingLastEditData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴが追加できませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoCouldNotBeAdded {
            get {
                return ResourceManager.GetString("String_LogoCouldNotBeAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴのCRC取得に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoCouldNotGetCrc {
            get {
                return ResourceManager.GetString("String_LogoCouldNotGetCrc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プリンター情報取得に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoCouldNotGetPrinterInfo {
            get {
                return ResourceManager.GetString("String_LogoCouldNotGetPrinterInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CRC値が一致しません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoCrcIsNotEqual {
            get {
                return ResourceManager.GetString("String_LogoCrcIsNotEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新たなロゴを追加すると、プリンターのロゴ格納メモリの容量を超え、ロゴが正常に
        ///格納できない可能性があります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoMemoryOverflow_Warning {
            get {
                return ResourceManager.GetString("String_LogoMemoryOverflow_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定したキーコードは既に使用されています。上書きをしますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoOverwriteKeyCode {
            get {
                return ResourceManager.GetString("String_LogoOverwriteKeyCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文字列の印刷倍率を指定子ました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogosCleared {
            get {
                return ResourceManager.GetString("String_LogosCleared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EPSONプリンター・Star プリンターにESC/POSロゴを格納、保管、印刷する為のファンクション説明文。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoStore_FnDescription {
            get {
                return ResourceManager.GetString("String_LogoStore_FnDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LogoStoreFn『EPSON』ファンクションのタイトルです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoStore_FnTitle {
            get {
                return ResourceManager.GetString("String_LogoStore_FnTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LogoStoreFn_ESCPOSファンクションのタイトルです。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoStore_FnTitle_ESCPOS {
            get {
                return ResourceManager.GetString("String_LogoStore_FnTitle_ESCPOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴを格納しました。印刷しますか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoStored_PrintThem_YesNo {
            get {
                return ResourceManager.GetString("String_LogoStored_PrintThem_YesNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [バージョン: ]
        ///[日付：] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoStoreFn2_Description {
            get {
                return ResourceManager.GetString("String_LogoStoreFn2_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LogoStoreFn2 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoStoreFn2_Title {
            get {
                return ResourceManager.GetString("String_LogoStoreFn2_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴ格納の成功文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoStoreSuccess {
            get {
                return ResourceManager.GetString("String_LogoStoreSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴの高さにエラーがあります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoTooTall {
            get {
                return ResourceManager.GetString("String_LogoTooTall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴ幅が推奨印刷可能幅より広いが、印刷を継続しますか？
        ///(推奨印刷可能幅を超えると、意図しない部分で文字や画像が切れる場合があります) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoWiderThenDef_YesNo {
            get {
                return ResourceManager.GetString("String_LogoWiderThenDef_YesNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴが推奨印刷可能幅より広くなりましたが、このままリサイズを続けます。
        ///推奨印刷可能幅を超えると、意図しない部分で文字や画像が切れる場合があるので、
        ///注意してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoWiderThenDef_YesNo2 {
            get {
                return ResourceManager.GetString("String_LogoWiderThenDef_YesNo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴ幅が最大印刷可能幅より広いので、リサイズを中止しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_LogoWiderThenMax_YesNo {
            get {
                return ResourceManager.GetString("String_LogoWiderThenMax_YesNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴファイルを開く に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_OpenLogo {
            get {
                return ResourceManager.GetString("String_OpenLogo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大搭載可能ロゴ格納数を超えています に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_OverMaxItem {
            get {
                return ResourceManager.GetString("String_OverMaxItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ピクセル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Pixels {
            get {
                return ResourceManager.GetString("String_Pixels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使用中のポートです。再実行してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_PortInUse_TryAgain {
            get {
                return ResourceManager.GetString("String_PortInUse_TryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プリンターのキュー名が変わった失敗メッセージ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_PrinterQueueNameChanged_Fail_Message {
            get {
                return ResourceManager.GetString("String_PrinterQueueNameChanged_Fail_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プリンターのロゴデータを全て消去 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_ProgressBarTitle_ClearAllLogos {
            get {
                return ResourceManager.GetString("String_ProgressBarTitle_ClearAllLogos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴ印字 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_ProgressBarTitle_PrintingLogo {
            get {
                return ResourceManager.GetString("String_ProgressBarTitle_PrintingLogo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴ書き込み に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_ProgressBarTitle_StoringLogo {
            get {
                return ResourceManager.GetString("String_ProgressBarTitle_StoringLogo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再取得 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Reload {
            get {
                return ResourceManager.GetString("String_Reload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   成功 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Success {
            get {
                return ResourceManager.GetString("String_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   不明 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_UnknownSize {
            get {
                return ResourceManager.GetString("String_UnknownSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   4桁英数値/1～9,A～Z が入力可能です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_UsableCharacter {
            get {
                return ResourceManager.GetString("String_UsableCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定したキーコードには、すでにロゴが格納されています。外部/WinPR でこのまま
        ///印刷を継続すると、印刷結果は保証されません。
        ///既存のロゴを CLEAR するか、新規のキーコードに格納してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_WarnDeleteStoredLogoBeforeStore {
            get {
                return ResourceManager.GetString("String_WarnDeleteStoredLogoBeforeStore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   注意 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Warning {
            get {
                return ResourceManager.GetString("String_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   やめる時の警告文 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_WarnKeyCodeOverlap {
            get {
                return ResourceManager.GetString("String_WarnKeyCodeOverlap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴ幅が推奨印刷可能幅より広くなったときの警告 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_WarnOnResizeOverDefPrintableWidth {
            get {
                return ResourceManager.GetString("String_WarnOnResizeOverDefPrintableWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロゴ格納中 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String_Working {
            get {
                return ResourceManager.GetString("String_Working", resourceCulture);
            }
        }
    }
}
