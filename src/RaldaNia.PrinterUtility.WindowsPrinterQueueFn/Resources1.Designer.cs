namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn {
    /// <summary>
    /// Strongly typed access to Resources1.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources1 {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("RaldaNia.PrinterUtility.WindowsPrinterQueueFn.Resources1", typeof(Resources1).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string PRIMARY_TITLE => ResourceManager.GetString("PRIMARY_TITLE", Culture);
        internal static string PRIMARY_TITLE_ESCPOS => ResourceManager.GetString("PRIMARY_TITLE_ESCPOS", Culture);
        internal static string PRIMARY_DESCRIPTION => ResourceManager.GetString("PRIMARY_DESCRIPTION", Culture);
        internal static string PROPERTIES_TITLE => ResourceManager.GetString("PROPERTIES_TITLE", Culture);
        internal static string ERROR_TITLE => ResourceManager.GetString("ERROR_TITLE", Culture);
        internal static string CANT_OPEN_PAPERSIZES => ResourceManager.GetString("CANT_OPEN_PAPERSIZES", Culture);
        internal static string CANT_CHANGE_PAPERSIZE => ResourceManager.GetString("CANT_CHANGE_PAPERSIZE", Culture);
        internal static string NOT_VALID_PAPER_SIZE => ResourceManager.GetString("NOT_VALID_PAPER_SIZE", Culture);
        internal static string CANT_ADD_PAPERSIZE => ResourceManager.GetString("CANT_ADD_PAPERSIZE", Culture);
        internal static string CANT_DELETE_PAPERSIZE => ResourceManager.GetString("CANT_DELETE_PAPERSIZE", Culture);
        internal static string PRINTER_IN_USE => ResourceManager.GetString("PRINTER_IN_USE", Culture);
        internal static string ACTION_FAILED => ResourceManager.GetString("ACTION_FAILED", Culture);
        internal static string PRINTUI_FAILED => ResourceManager.GetString("PRINTUI_FAILED", Culture);
        internal static global::System.Drawing.Bitmap Image_UtilityFnIcon => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Image_UtilityFnIcon", Culture);
        internal static global::System.Drawing.Bitmap Default => (global::System.Drawing.Bitmap)ResourceManager.GetObject("Default", Culture);
        internal static global::System.Drawing.Bitmap shared => (global::System.Drawing.Bitmap)ResourceManager.GetObject("shared", Culture);
    }
}
