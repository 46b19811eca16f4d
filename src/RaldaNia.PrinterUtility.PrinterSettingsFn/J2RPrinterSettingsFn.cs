/*
 * Provides a printer-utility function that, for a fixed list of supported printer models, builds a
 * settings model, a function view and a presenter through the shared factory, then exposes the
 * view's control as its display. Initialize must succeed before Display returns anything but null.
 * Traits bundles five flags with preset static combinations, and its Enable method picks one of
 * two regions from a single flag.
 */
using RaldaNia.IOConnection;
using RaldaNia.PrinterUtility.PrinterUtilityFn;
using System.Reflection;
using System;
using System.Windows.Forms;
using RaldaNia.PrinterUtility.PrinterSettingsFn.Properties;

namespace RaldaNia.PrinterUtility.PrinterSettingsFn
{
    public sealed class PrinterSettingsFn : IPrinterUtilityFn
    {
        /// <summary>
        /// Null until Initialize completes; Display returns this field as is.
        /// </summary>
        private System.Windows.Forms.Control display;

        public PrinterSettingsFn() { }

        string IPrinterUtilityFn.Description
        {
            get
            {
                return Resources.FnDescription;
            }
        }

        Control IPrinterUtilityFn.Display
        {
            get
            {
                return display;
            }
        }

        string IPrinterUtilityFn.Help
        {
            get
            {
                return "PrinterSettings\\index.htm";
            }
        }

        System.Drawing.Image IPrinterUtilityFn.Icon
        {
            get
            {
                return Resources.Image_UtilityFnIcon;
            }
        }

        void IPrinterUtilityFn.Initialize(IPrinterConnection applicationSettings)
        {
            // Any model not listed here throws FunctionNotSupportedException before the factory is
            // called, so display stays null for unsupported printers.
            switch (applicationSettings.PrinterModel)
            {
                case PrinterModel.BA710:
                case PrinterModel.RP80:
                case PrinterModel.RP80F:
                case PrinterModel.BA410FWLN:
                case PrinterModel.BA410F:
                case PrinterModel.RP58F:
                case PrinterModel.RP80MDEF:
                case PrinterModel.RP58MDEF:
                case PrinterModel.RP80FWLN:
                case PrinterModel.BA410:
                case PrinterModel.RP58FWLN:
                case PrinterModel.RP58:
                case PrinterModel.RP58F2:
                case PrinterModel.FVP30:
                case PrinterModel.FVP31:
                case PrinterModel.RP80Mattel:
                case PrinterModel.RP58Mattel:
                case PrinterModel.B3SM:
                    break;
                default:
                    throw new FunctionNotSupportedException();
            }
            // Model and view must exist first, because the presenter is built from both and the
            // same connection.
            IPrinterSettings model = Factory.I.New_PrinterSettings(applicationSettings);
            IFunctionView view = Factory.I.New_FunctionView();
            Factory.I.New_FunctionPresenter(view, model, applicationSettings);


            // Only the view's control is kept; the model and presenter are reached through it and
            // are not held by this class.
            this.display = view.View;
        }

        string IPrinterUtilityFn.Title
        {
            get
            {
                return Resources.FnTitle;
            }
        }

        System.Version IPrinterUtilityFn.Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }


        int IPrinterUtilityFn.DisplayOrderRank
        {
            get
            {
                // Fixed rank, the same for every instance and model.
                return 110;
            }
        }
    }

    internal class Traits : ITraits
    {
        /// <summary>
        /// These presets are shared static instances, and Hidden has a setter, so setting Hidden
        /// through one preset changes it for every holder; use Copy to get an independent instance
        /// before mutating.
        /// </summary>
        public static ITraits StandardTraits = new Traits(false, false, false, false, false);

        public static ITraits RegionSettingTraits = new Traits(false, true, false, false, false);

        public static ITraits JpOnlySupportTraits = new Traits(true, false, true, false, false);

        public static ITraits DependRegionSbcsEnableTraits = new Traits(false, false, true, true, false);

        public static ITraits DependRegionDbcsEnableTraits = new Traits(false, false, true, false, false);

        public static ITraits HiddenTraits = new Traits(false, false, false, false, true);

        private bool hidden;

        private bool regionSetting;

        /// <summary>
        /// These initial values are always overwritten by the only constructor.
        /// </summary>
        private bool japaneseOnlySupport = true;

        private bool regionDependency = true;

        private bool sbcsSettingEnable = true;

        public Traits( bool japaneseOnlySupport, bool regionSetting, bool regionDependency, bool sbcsSettingEnable, bool hidden ) 
        {
            this.japaneseOnlySupport = japaneseOnlySupport;
            this.regionSetting = regionSetting;
            this.regionDependency = regionDependency;
            this.sbcsSettingEnable = sbcsSettingEnable;
            this.hidden = hidden;
        }

        bool ITraits.JapaneseOnlySupport
        {
            get { return japaneseOnlySupport; }
        }

        bool ITraits.Hidden
        {
            get
            {
                return hidden;
            }
            set
            {
                hidden = value;
            }
        }

        bool ITraits.RegionSetting
        {
            get { return regionSetting; }
        }

        bool ITraits.RegionDependency
        {
            get { return regionDependency; }
        }

        /// <summary>
        /// Exactly one of Sbcs and Dbcs is enabled, chosen by sbcsSettingEnable. For example,
        /// DependRegionSbcsEnableTraits (flag true) gives Enable(Sbcs) true and Enable(Dbcs) false,
        /// while DependRegionDbcsEnableTraits (flag false) gives the reverse. Any other Region
        /// value returns false.
        /// </summary>
        bool ITraits.Enable( Region region )
        {
            if ( region.Equals( Region.Sbcs ) && sbcsSettingEnable )
            {
                return true;
            }
            if ( region.Equals( Region.Dbcs ) && !sbcsSettingEnable )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a new Traits with the same five flag values, so a later Hidden change on the
        /// copy leaves the source untouched.
        /// </summary>
        ITraits ITraits.Copy
        {
            get 
            {
                return new Traits(japaneseOnlySupport, regionSetting, regionDependency, sbcsSettingEnable, hidden);
            }
        }
    }
}
