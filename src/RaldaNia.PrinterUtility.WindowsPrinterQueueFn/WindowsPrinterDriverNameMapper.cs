/*
 * Translates between printer model values and the exact Windows driver name strings, in both
 * directions. One MapValue overload turns a model into its driver name and the other turns a
 * driver name back into a model. Each overload walks an if/else chain in the same order and falls
 * back to the TSP700II when nothing matches. Every member is a constant or static, so there is no
 * shared state and the two methods can be called in any order.
 */
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.WindowsPrinterQueueFn
{
    class WindowsPrinterDriverNameMapper
    {
        /// <summary>
        /// Each driver name is matched against an installed driver with plain string equality, so
        /// one changed character in a value here changes which drivers are recognized. Each value
        /// must also stay distinct from the others, because the string overload returns the first
        /// branch that matches.
        /// </summary>
        public const string TSP800_WINDOWSPRINTERDRIVERNAME = "Star TSP800 (TSP847)";
        public const string TSP800II_WINDOWSPRINTERDRIVERNAME = "Star TSP800II (TSP847II)";
        public const string FVP10_WINDOWSPRINTERDRIVERNAME = "Star FVP10";
        public const string SP500_WINDOWSPRINTERDRIVERNAME = "Star SP500";
        public const string SP500_Cutter_WINDOWSPRINTERDRIVERNAME = "Star SP500 Cutter (SP542)";
        public const string SP500_TearBar_WINDOWSPRINTERDRIVERNAME = "Star SP500 TearBar (SP512)";
        public const string SP700_WINDOWSPRINTERDRIVERNAME = "Star SP700";
        /// <summary>
        /// The SP700 cutter and tear-bar names for the 9w and 18w variants differ only in the code
        /// inside the parentheses. For example, "(SP742)" and "(SP747)" are all that separate
        /// SP700_Cutter_9w from SP700_Cutter_18w.
        /// </summary>
        public const string SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME = "Star SP700 Cutter (SP742)";
        public const string SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME = "Star SP700 TearBar (SP712)";
        public const string SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME = "Star SP700 Cutter (SP747)";
        public const string SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME = "Star SP700 TearBar (SP717)";
        public const string TSP650_WINDOWSPRINTERDRIVERNAME = "Star TSP650";
        public const string TSP650_Cutter_WINDOWSPRINTERDRIVERNAME = "Star TSP650 Cutter (TSP654)";
        public const string TSP650_TearBar_WINDOWSPRINTERDRIVERNAME = "Star TSP650 TearBar (TSP651)";
        /// <summary>
        /// This value is both the name for the TSP700II model and the fallback result of the
        /// model-to-name overload, so editing it changes the result for every model without its own
        /// branch.
        /// </summary>
        public const string TSP700II_WINDOWSPRINTERDRIVERNAME = "Star TSP700II (TSP743II)";
        public const string TUP542_WINDOWSPRINTERDRIVERNAME = "Star TUP500 (TUP542)";
        public const string TUP592_WINDOWSPRINTERDRIVERNAME = "Star TUP500 Presenter (TUP592)";
        public const string TUP942_WINDOWSPRINTERDRIVERNAME = "Star TUP900 (TUP942)";
        public const string TUP992_WINDOWSPRINTERDRIVERNAME = "Star TUP900 Presenter (TUP992)";
        public const string J2_101_WINDOWSPRINTERDRIVERNAME = "NORVORA-101";
        public const string BSC10BR_WINDOWSPRINTERDRIVERNAME = "Star BSC10BR";
        public const string TSP800_WINDOWSPRINTER_FOLDERNAME = "Star TSP800";
        public const string TSP800II_WINDOWSPRINTER_FOLDERNAME = "Star TSP800II (TSP847II)";
        public const string FVP10_WINDOWSPRINTER_FOLDERNAME = "Star FVP10";
        public const string SP500_WINDOWSPRINTER_FOLDERNAME = "Star SP500";
        public const string SP500_Cutter_WINDOWSPRINTER_FOLDERNAME = "Star SP500";
        public const string SP500_TearBar_WINDOWSPRINTER_FOLDERNAME = "Star SP500";
        public const string SP700_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_Cutter_9w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_TearBar_9w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_Cutter_18w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string SP700_TearBar_18w_WINDOWSPRINTER_FOLDERNAME = "Star SP700";
        public const string TSP650_WINDOWSPRINTER_FOLDERNAME = "Star TSP650";
        public const string TSP650_Cutter_WINDOWSPRINTER_FOLDERNAME = "Star TSP650";
        public const string TSP650_TearBar_WINDOWSPRINTER_FOLDERNAME = "Star TSP650";
        public const string TSP700II_WINDOWSPRINTER_FOLDERNAME = "Star TSP700II (TSP743II)";
        public const string TUP542_WINDOWSPRINTER_FOLDERNAME = "Star TUP500";
        public const string TUP592_WINDOWSPRINTER_FOLDERNAME = "Star TUP500";
        public const string TUP942_WINDOWSPRINTER_FOLDERNAME = "Star TUP900";
        public const string TUP992_WINDOWSPRINTER_FOLDERNAME = "Star TUP900";
        public const string J2_101_WINDOWSPRINTER_FOLDERNAME = "NORVORA-101";
        public const string BSC10BR_WINDOWSPRINTER_FOLDERNAME = "Star BSC10BR";
        /// <summary>
        /// Returns the driver name for a model by testing equality in a fixed order and returning
        /// on the first match. For example, SP700_TearBar_18w reaches its branch and yields "Star
        /// SP700 TearBar (SP717)". Passing that string to the other overload gives
        /// SP700_TearBar_18w back.
        /// </summary>
        public static string MapValue(PrinterModel printerModel)
        {
            // The order of these tests does not change any result, since each compares against a
            // different model value, but keeping it the same as in the string overload makes gaps
            // between the two chains easy to spot.
            if (printerModel == PrinterModel.TSP800)
            {
                return WindowsPrinterDriverNameMapper.TSP800_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TSP800II)
            {
                return WindowsPrinterDriverNameMapper.TSP800II_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.FVP10)
            {
                return WindowsPrinterDriverNameMapper.FVP10_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP500_Cutter)
            {
                return WindowsPrinterDriverNameMapper.SP500_Cutter_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP500_TearBar)
            {
                return WindowsPrinterDriverNameMapper.SP500_TearBar_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP700_Cutter_9w)
            {
                return WindowsPrinterDriverNameMapper.SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP700_TearBar_9w)
            {
                return WindowsPrinterDriverNameMapper.SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP700_Cutter_18w)
            {
                return WindowsPrinterDriverNameMapper.SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.SP700_TearBar_18w)
            {
                return WindowsPrinterDriverNameMapper.SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TSP650_Cutter)
            {
                return WindowsPrinterDriverNameMapper.TSP650_Cutter_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TSP650_TearBar)
            {
                return WindowsPrinterDriverNameMapper.TSP650_TearBar_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TUP542)
            {
                return WindowsPrinterDriverNameMapper.TUP542_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TUP592)
            {
                return WindowsPrinterDriverNameMapper.TUP592_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TUP942)
            {
                return WindowsPrinterDriverNameMapper.TUP942_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.TUP992)
            {
                return WindowsPrinterDriverNameMapper.TUP992_WINDOWSPRINTERDRIVERNAME;
            }

            else if (printerModel == PrinterModel.J2_101)
            {
                // This name is compared and returned exactly as written, like every other name
                // here.
                return WindowsPrinterDriverNameMapper.J2_101_WINDOWSPRINTERDRIVERNAME;
            }
            else if (printerModel == PrinterModel.BSC10BR)
            {
                return WindowsPrinterDriverNameMapper.BSC10BR_WINDOWSPRINTERDRIVERNAME;
            }
            else
            {
                // Reached for TSP700II itself and for any other model value not tested above, so
                // the caller always gets a non-null name. The TSP700II, for instance, lands here
                // and receives "Star TSP700II (TSP743II)".
                return WindowsPrinterDriverNameMapper.TSP700II_WINDOWSPRINTERDRIVERNAME;
            }
        }

        /// <summary>
        /// Returns the model for an installed driver name. The comparison is exact and
        /// case-sensitive, so names differing only in case or spacing, a null, or an empty string
        /// all map to the TSP700II. Only names tested below come back as their own model. Other
        /// names defined above, such as the plain SP500, SP700 and TSP650 names, also
        /// map to the TSP700II. A model therefore survives a round trip through both methods only
        /// when it has a branch in each.
        /// </summary>
        public static PrinterModel MapValue(string windowsPrinterDriverName)
        {
            // The == operator on strings compares by value, ordinal and case-sensitive. It does
            // not throw when the argument is null, which is why a null input simply falls through
            // every branch to the end.
            if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.TSP800_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TSP800;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.TSP800II_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TSP800II;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.FVP10_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.FVP10;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.SP500_Cutter_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP500_Cutter;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.SP500_TearBar_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP500_TearBar;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.SP700_Cutter_9w_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP700_Cutter_9w;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.SP700_TearBar_9w_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP700_TearBar_9w;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.SP700_Cutter_18w_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP700_Cutter_18w;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.SP700_TearBar_18w_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.SP700_TearBar_18w;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.TSP650_Cutter_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TSP650_Cutter;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.TSP650_TearBar_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TSP650_TearBar;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.TUP542_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TUP542;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.TUP592_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TUP592;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.TUP942_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TUP942;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.TUP992_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.TUP992;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.J2_101_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.J2_101;
            }
            else if (windowsPrinterDriverName == WindowsPrinterDriverNameMapper.BSC10BR_WINDOWSPRINTERDRIVERNAME)
            {
                return PrinterModel.BSC10BR;
            }
            else
            {
                // TSP700II is both a real match and the fallback: a string equal to "Star TSP700II
                // (TSP743II)" has no branch of its own and arrives here. Callers therefore cannot
                // use this result to tell a genuine TSP700II driver from an unrecognized one.
                return PrinterModel.TSP700II;
            }
        }
    }
}
