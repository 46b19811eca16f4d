using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    /// <summary>
    /// <c>LogoStoreFn2</c> 変換ツールの生成を担当する、ファクトリーを表します。
    /// </summary>
    internal class Factory : IFactory
    {
        /// <summary>
        /// <c>LogoStoreView</c>を生成し、<see cref="ILogoStoreView"/>型のオブジェクトを返します。
        /// <para>生成する View と Presenter の後始末に責任を持つ側のコードが View.Dispose() してください。</para>
        /// </summary>
        /// <returns>生成した<c>LogoStoreView</c>への初期状態のリンク。</returns>
        ILogoStoreView IFactory.New_LogoStoreView()
        {
            // The caller owns the returned view and must dispose it.
            return new LogoStoreView();
        }

        /// <summary>
        /// <c>LogoStorePresenter</c>を生成し、パラメーターで渡された<c>LogoStoreView</c>に実装された<see cref="ILogoStoreView"/>型のインターフェイスを関連付けます。
        /// </summary>
        /// <param name="view">関連付ける<c>LogoStoreView</c>クラスのインスタンス</param>
        /// <param name="printerConnection">ロゴ格納を要求するプリンター接続インスタンス</param>
        void IFactory.New_LogoStorePresenter(ILogoStoreView view, IPrinterConnection printerConnection)
        {
            // The presenter is not kept. Its constructor wires itself to the view's events, and
            // those subscriptions keep it reachable.
            new LogoStorePresenter(view, printerConnection);
        }

        /// <summary>
        /// <c>LogoEditorView</c>を生成し、<see cref="ILogoEditorView"/>型のオブジェクトを返します。
        /// <para>生成する View と Presenter の後始末に責任を持つ側のコードが View.Dispose() してください。</para>
        /// </summary>
        /// <returns>生成した<c>LogoEditorView</c>への初期状態のリンク。</returns>
        ILogoEditorView IFactory.New_LogoEditorView()
        {
            // The caller owns the returned view and must dispose it.
            return new LogoEditorView();
        }

        /// <summary>
        /// <c>LogoEditorPresenter</c>を生成し、パラメーターで渡された<c>LogoEditorView</c>に実装された<see cref="ILogoEditorView"/>型のインターフェイスを関連付けます。
        /// </summary>
        /// <param name="view">関連付ける<c>LogoEditorView</c>クラスのインスタンス</param>
        /// <param name="maxPrintableWidth">ロゴ印刷の最大印刷可能幅</param>
        /// <param name="defPrintableWidth">ロゴ印刷の推奨印刷可能幅</param>
        /// <param name="logo">編集するロゴ</param>
        /// <param name="printerConnection">使用するプリンターの接続</param>
        void IFactory.New_LogoEditorPresenter(ILogoEditorView view, int maxPrintableWidth, int defPrintableWidth, ILogo logo, IPrinterConnection printerConnection)
        {
            // The presenter constructor shows the editor as a modal dialog, so this call returns
            // only after the editor window has closed.
            new LogoEditorPresenter(view, maxPrintableWidth, defPrintableWidth, logo, printerConnection);
        }

        /// <summary>
        /// 実質的なロゴ変換処理を担当する、<c>Helper</c> クラスのインスタンスを生成し、<see cref="IPrinter"/>型のオブジェクトを返します。
        /// </summary>
        /// <param name="printerConnection">ロゴ格納を要求するプリンター接続インスタンス</param>
        /// <param name="view">ロゴ格納元の<see cref="ILogoStoreView"/>インスタンス</param>
        /// <returns>生成したインスタンスへのリンク。</returns>
        IPrinter IFactory.New_Printer(IPrinterConnection printerConnection, ILogoStoreView view)
        {
            // The returned Printer is bound to this connection and view.
            return new Printer(printerConnection, view);
        }

        /// <summary>
        ///     ロゴコード入力ウィンドウのインスタンスを生成します。
        /// </summary>
        /// <returns>生成したインスタンスへのリンク。</returns>
        InputKeyCodeWindow IFactory.New_InputKeyCodeWindow()
        {
            return new InputKeyCodeWindow();
        }

        /// <summary>
        /// <c>Factory</c> クラスのメモ化したインスタンスを参照します。
        /// </summary>
        public static IFactory I = new Factory();
    }
}
