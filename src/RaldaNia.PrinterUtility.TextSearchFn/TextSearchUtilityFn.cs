/*
 * Implements the host's plug-in interface for the text search function. Initialize creates a
 * TextSearchView, attaches a TextSearchPresenter to it and to the printer connection, and keeps
 * the view's control as the display. The other members return fixed values: resource strings and
 * icon, a help path, the assembly version and a rank of 150. Display stays null until Initialize
 * has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.TextSearchFn
{
    /// <summary>
    /// Plug-in entry point of the text search function, offered for every connection.
    /// </summary>
    public class TextSearchUtilityFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Null until Initialize runs, and Display returns it as it is.
        /// </summary>
        private Control display = null;

        #region IPrinterUtilityFn Members

        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            ITextSearchView view = new TextSearchView();
            // The presenter stays reachable through the view's events.
            new TextSearchPresenter(view, printerConnection);
            // For TextSearchView, View returns the user control itself, so that control becomes
            // the display.
            display = view.View;
        }

        Image IPrinterUtilityFn.Icon
        {
            get { return Properties.Resources.Image_UtilityFnIcon; }
        }

        string IPrinterUtilityFn.Title
        {
            get { return Properties.Resources.FnTitle; }
        }

        string IPrinterUtilityFn.Description
        {
            get { return Properties.Resources.FnDescription; }
        }

        Control IPrinterUtilityFn.Display
        {
            get { return display; }
        }

        string IPrinterUtilityFn.Help
        {
            // A relative path, written as a verbatim string so the backslash needs no escape.
            get { return @"TextSearch\index.htm"; }
        }

        Version IPrinterUtilityFn.Version
        {
            // Read from the assembly holding this code, so it follows that assembly's build
            // version.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
        }

        int IPrinterUtilityFn.DisplayOrderRank
        {
            get { return 150; }
        }

        #endregion
    }
}
