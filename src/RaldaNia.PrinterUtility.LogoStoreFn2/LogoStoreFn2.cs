/*
 * Plugs the logo store into the printer utility host: it reports title, description, help page,
 * icon, display rank and assembly version, and on Initialize checks that the connection suits the
 * feature before building the view and its presenter.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RaldaNia.PrinterUtility.LogoStoreFn2;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

#pragma warning disable 1591  // disabling warnings about comments

namespace RaldaNia.PrinterUtility.LogoStoreFn2
{
    public class LogoStoreFn2 : IPrinterUtilityFn
    {
        private Control display = null;

        #region IPrinterUtilityFn Members

        string IPrinterUtilityFn.Description
        {
            get { return Properties.Resources.String_LogoStore_FnDescription; }
        }

        Control IPrinterUtilityFn.Display
        {
            get { return display; }
        }

        int IPrinterUtilityFn.DisplayOrderRank
        {
            get { return 141; }
        }

        string IPrinterUtilityFn.Help
        {
            get { return @"LogoStoreFn2\index.htm"; }
        }

        Image IPrinterUtilityFn.Icon
        {
            get { return Properties.Resources.Image_UtilityFnIcon; }
        }

        /// <summary>
        /// Both checks run before any view is made, so an unsupported model or a non-ESC/POS
        /// emulation throws FunctionNotSupportedException and leaves display null.
        /// </summary>
        void IPrinterUtilityFn.Initialize(IPrinterConnection printerConnection)
        {
            // Check Printer Model
            if (printerConnection.PrinterModel != PrinterModel.FT90Series && printerConnection.PrinterModel != PrinterModel.FT90Series2)
            {
                throw new FunctionNotSupportedException();
            }

            // Check Printer Emulation
            if (printerConnection.PrinterEmulation != PrinterEmulation.ESCPOS)
            {
                throw new FunctionNotSupportedException();
            }

            // Create Main Form
            ILogoStoreView logoStoreView = Factory.I.New_LogoStoreView();
            // New_LogoStorePresenter returns nothing, so this class keeps no presenter; only the
            // view's control is exposed through Display.
            Factory.I.New_LogoStorePresenter(logoStoreView, printerConnection);
            display = logoStoreView.View;
        }

        string IPrinterUtilityFn.Title
        {
            get { return Properties.Resources.String_LogoStore_FnTitle; }
        }

        Version IPrinterUtilityFn.Version
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
        }

        #endregion
    }
}
