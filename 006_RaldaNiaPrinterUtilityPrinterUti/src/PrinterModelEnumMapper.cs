using System;

namespace RaldaNia.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Maps each PrinterModel to its short model name, Windows driver name, Plug-and-Play ids,
    /// device ids and USB hardware ids, and tells whether it is dot-matrix. Every switch here must
    /// list the same 18 models, or the missing one throws ArgumentOutOfRangeException.
    /// </summary>
    public sealed class PrinterModelEnumMapper
    {

        public const string TSP800                  = "TSP800";
        public const string TSP800_Driver           = "Star TSP800 (TSP847)";
        public const string TSP800II                = "TSP800II";
        public const string TSP800II_Driver         = "Star TSP800II (TSP847II)";
        public const string FVP10                   = "FVP10";
        public const string FVP10_Driver            = "Star FVP10";
        public const string TSP650_Cutter           = "TSP654";
        public const string TSP650_Cutter_Driver    = "Star TSP650 Cutter (TSP654)";
        public const string TSP650_TearBar          = "TSP651";
        public const string TSP650_TearBar_Driver   = "Star TSP650 TearBar (TSP651)";
        public const string TSP700II                = "TSP700II";
        public const string TSP700II_Driver         = "Star TSP700II (TSP743II)";
        public const string TUP942                  = "TUP942";
        public const string TUP942_Driver           = "Star TUP900 (TUP942)";
        public const string TUP992                  = "TUP992";
        public const string TUP992_Driver           = "Star TUP900 Presenter (TUP992)";
        public const string TUP542                  = "TUP542";
        public const string TUP542_Driver           = "Star TUP500 (TUP542)";
        public const string TUP592                  = "TUP592";
        public const string TUP592_Driver           = "Star TUP500 Presenter (TUP592)";
        public const string SP700_Cutter_9w         = "SP742";
        public const string SP700_Cutter_9w_Driver  = "Star SP700 Cutter (SP742)";
        public const string SP700_TearBar_9w        = "SP712";
        public const string SP700_TearBar_9w_Driver = "Star SP700 TearBar (SP712)";
        public const string SP700_Cutter_18w        = "SP747";
        public const string SP700_Cutter_18w_Driver = "Star SP700 Cutter (SP747)";
        public const string SP700_TearBar_18w       = "SP717";
        public const string SP700_TearBar_18w_Driver= "Star SP700 TearBar (SP717)";
        public const string SP500_Cutter            = "SP542";
        public const string SP500_Cutter_Driver     = "Star SP500 Cutter (SP542)";
        public const string SP500_TearBar           = "SP512";
        public const string SP500_TearBar_Driver    = "Star SP500 TearBar (SP512)";
        /// <summary>
        /// For this model the model name and the driver name are the same text.
        /// </summary>
        public const string J2_101                  = "NORVORA-101";
        public const string J2_101_Driver           = "NORVORA-101";
        public const string BSC10BR                 = "BSC10BR";
        public const string BSC10BR_Driver          = "Star BSC10BR";
        /// <summary>
        /// Order must match Drivers entry for entry, so index i in one array names the same model
        /// as index i in the other.
        /// </summary>
        public static string[] Values
        {
            get
            {
                return new string[] { TSP800, 
                                      TSP800II, 
                                      FVP10,
                                      TSP650_Cutter, 
                                      TSP650_TearBar, 
                                      TSP700II,
                                      TUP942, 
                                      TUP992,
                                      TUP542,
                                      TUP592,
                                      SP700_Cutter_9w, 
                                      SP700_TearBar_9w, 
                                      SP700_Cutter_18w, 
                                      SP700_TearBar_18w, 
                                      SP500_Cutter, 
                                      SP500_TearBar, 
                                      J2_101,
                                      BSC10BR
                };
            }
        }

        /// <summary>
        /// The J2_101 entry uses the model constant, which has the same text as J2_101_Driver.
        /// </summary>
        public static string[] Drivers
        {
            get
            {
                return new string[]{ 
                    TSP800_Driver, 
                    TSP800II_Driver, 
                    FVP10_Driver,
                    TSP650_Cutter_Driver, 
                    TSP650_TearBar_Driver, 
                    TSP700II_Driver,
                    TUP942_Driver, 
                    TUP992_Driver,
                    TUP542_Driver,
                    TUP592_Driver,
                    SP700_Cutter_9w_Driver, 
                    SP700_TearBar_9w_Driver, 
                    SP700_Cutter_18w_Driver, 
                    SP700_TearBar_18w_Driver, 
                    SP500_Cutter_Driver, 
                    SP500_TearBar_Driver, 
                    J2_101,
                    BSC10BR_Driver
                };            }
        }

        public static string MapValue(PrinterModel value)
        {
            switch (value)
            {
                case PrinterModel.TSP800:
                    return TSP800;
                case PrinterModel.TSP800II:
                    return TSP800II;
                case PrinterModel.FVP10:
                    return FVP10;
                case PrinterModel.TSP650_Cutter:
                    return TSP650_Cutter;
                case PrinterModel.TSP650_TearBar:
                    return TSP650_TearBar;
                case PrinterModel.TSP700II:
                    return TSP700II;
                case PrinterModel.TUP942:
                    return TUP942;
                case PrinterModel.TUP992:
                    return TUP992;
                case PrinterModel.TUP542:
                    return TUP542;
                case PrinterModel.TUP592:
                    return TUP592;
                case PrinterModel.SP700_Cutter_9w:
                    return SP700_Cutter_9w;
                case PrinterModel.SP700_TearBar_9w:
                    return SP700_TearBar_9w;
                case PrinterModel.SP700_Cutter_18w:
                    return SP700_Cutter_18w;
                case PrinterModel.SP700_TearBar_18w:
                    return SP700_TearBar_18w;
                case PrinterModel.SP500_Cutter:
                    return SP500_Cutter;
                case PrinterModel.SP500_TearBar:
                    return SP500_TearBar;
                case PrinterModel.J2_101:
                    return J2_101;
                case PrinterModel.BSC10BR:
                    return BSC10BR;
            }
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// Exact, case-sensitive match on the short names; null or unknown text throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static PrinterModel MapValue(string value)
        {
            switch (value)
            {
                case TSP800:
                    return PrinterModel.TSP800;
                case TSP800II:
                    return PrinterModel.TSP800II;
                case FVP10:
                    return PrinterModel.FVP10;
                case TSP650_Cutter:
                    return PrinterModel.TSP650_Cutter;
                case TSP650_TearBar:
                    return PrinterModel.TSP650_TearBar;
                case TSP700II:
                    return PrinterModel.TSP700II;
                case TUP942:
                    return PrinterModel.TUP942;
                case TUP992:
                    return PrinterModel.TUP992;
                case TUP542:
                    return PrinterModel.TUP542;
                case TUP592:
                    return PrinterModel.TUP592;
                case SP700_Cutter_9w:
                    return PrinterModel.SP700_Cutter_9w;
                case SP700_TearBar_9w:
                    return PrinterModel.SP700_TearBar_9w;
                case SP700_Cutter_18w:
                    return PrinterModel.SP700_Cutter_18w;
                case SP700_TearBar_18w:
                    return PrinterModel.SP700_TearBar_18w;
                case SP500_Cutter:
                    return PrinterModel.SP500_Cutter;
                case SP500_TearBar:
                    return PrinterModel.SP500_TearBar;
                case J2_101:
                    return PrinterModel.J2_101;
                case BSC10BR:
                    return PrinterModel.BSC10BR;
            }
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// Inverse of MapDriver(PrinterModel); the driver name must match exactly. The exception
        /// names "driver", not the parameter.
        /// </summary>
        public static PrinterModel MapDriver(string value)
        {
            switch (value)
            {
                case TSP800_Driver:
                    return PrinterModel.TSP800;
                case TSP800II_Driver:
                    return PrinterModel.TSP800II;
                case FVP10_Driver:
                    return PrinterModel.FVP10;
                case TSP650_Cutter_Driver:
                    return PrinterModel.TSP650_Cutter;
                case TSP650_TearBar_Driver:
                    return PrinterModel.TSP650_TearBar;
                case TSP700II_Driver:
                    return PrinterModel.TSP700II;
                case TUP942_Driver:
                    return PrinterModel.TUP942;
                case TUP992_Driver:
                    return PrinterModel.TUP992;
                case TUP542_Driver:
                    return PrinterModel.TUP542;
                case TUP592_Driver:
                    return PrinterModel.TUP592;
                case SP700_Cutter_9w_Driver:
                    return PrinterModel.SP700_Cutter_9w;
                case SP700_TearBar_9w_Driver:
                    return PrinterModel.SP700_TearBar_9w;
                case SP700_Cutter_18w_Driver:
                    return PrinterModel.SP700_Cutter_18w;
                case SP700_TearBar_18w_Driver:
                    return PrinterModel.SP700_TearBar_18w;
                case SP500_Cutter_Driver:
                    return PrinterModel.SP500_Cutter;
                case SP500_TearBar_Driver:
                    return PrinterModel.SP500_TearBar;
                // Matches J2_101's model text, which is the same string as its driver text.
                case J2_101:
                    return PrinterModel.J2_101;
                case BSC10BR_Driver:
                    return PrinterModel.BSC10BR;
            }
            throw new ArgumentOutOfRangeException("driver");
        }

        public static string MapDriver(PrinterModel value)
        {
            switch (value)
            {
                case PrinterModel.TSP800:
                    return TSP800_Driver;
                case PrinterModel.TSP800II:
                    return TSP800II_Driver;
                case PrinterModel.FVP10:
                    return FVP10_Driver;
                case PrinterModel.TSP650_Cutter:
                    return TSP650_Cutter_Driver;
                case PrinterModel.TSP650_TearBar:
                    return TSP650_TearBar_Driver;
                case PrinterModel.TSP700II:
                    return TSP700II_Driver;
                case PrinterModel.TUP942:
                    return TUP942_Driver;
                case PrinterModel.TUP992:
                    return TUP992_Driver;
                case PrinterModel.TUP542:
                    return TUP542_Driver;
                case PrinterModel.TUP592:
                    return TUP592_Driver;
                case PrinterModel.SP700_Cutter_9w:
                    return SP700_Cutter_9w_Driver;
                case PrinterModel.SP700_TearBar_9w:
                    return SP700_TearBar_9w_Driver;
                case PrinterModel.SP700_Cutter_18w:
                    return SP700_Cutter_18w_Driver;
                case PrinterModel.SP700_TearBar_18w:
                    return SP700_TearBar_18w_Driver;
                case PrinterModel.SP500_Cutter:
                    return SP500_Cutter_Driver;
                case PrinterModel.SP500_TearBar:
                    return SP500_TearBar_Driver;
                case PrinterModel.J2_101:
                    return J2_101;
                case PrinterModel.BSC10BR:
                    return BSC10BR_Driver;
            }
            throw new ArgumentOutOfRangeException("driver");
        }

        /// <summary>
        /// Returns the LPTENUM and USBPRINT Plug-and-Play ids this model can show up as. Several
        /// models list a parallel and a USB form of the same id, and some list USB only.
        /// </summary>
        public static string[] GetPnPIds(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    return new string[] {     "LPTENUM\\StarTSP800_(STR-001)D5A1",
                                            "LPTENUM\\StarTSP800_(STR_R-00870B",
                                            "USBPRINT\\StarTSP800_(STR_R-U0D112",
                                            "LPTENUM\\StarTSP800_(STR_T-00E30B",
                                            "USBPRINT\\StarTSP800_(STR_T-U0B175",
                                            "LPTENUM\\StarTSP800_(STR_T-E072B4"
                    };
                case PrinterModel.TSP800II:
                    return new string[] {     "LPTENUM\\StarTSP847II_(STR_T-7989",
                                            "USBPRINT\\StarTSP847II_(STR_T-7989",
                                            "LPTENUM\\StarTSP847II_(STRP-00A10",
                                            "USBPRINT\\StarTSP847II_(STRP-00A10",
                                            "LPTENUM\\StarTSP847II_(ESP-0048D4",
                                            "USBPRINT\\StarTSP847II_(ESP-0048D4"
                    };
                case PrinterModel.FVP10:
                    return new string[] {    "LPTENUM\\StarFVP10_(STR_T-00179ED",
                                             "USBPRINT\\StarFVP10_(STR_T-00179ED"
                    };
                case PrinterModel.TSP700II:
                    return new string[] {    "LPTENUM\\StarTSP743II_(STR_T-4119",
                                             "USBPRINT\\StarTSP743II_(STR_T-4119"
                    };
                case PrinterModel.TSP650_Cutter:
                    return new string[] {    "LPTENUM\\StarTSP654_(STR_T-00070E",
                                             "USBPRINT\\StarTSP654_(STR_T-00070E"
                    };
                case PrinterModel.TSP650_TearBar:
                    return new string[] {    "LPTENUM\\StarTSP651_(STR_T-00DB81",
                                             "USBPRINT\\StarTSP651_(STR_T-00DB81"
                    };
                // The TUP900 models have only USB ids here, so a parallel-port TUP942 or TUP992 is
                // not matched.
                case PrinterModel.TUP942:
                    return new string[] {    "USBPRINT\\StarTUP942_(STR_T-U0082C"
                    };
                case PrinterModel.TUP992:
                    return new string[] {    "USBPRINT\\StarTUP992_(STR_T-U0CCE6"
                    };
                case PrinterModel.TUP542:
                    return new string[] {    "LPTENUM\\StarTUP542_(STR_T-007926",
                                             "USBPRINT\\StarTUP542_(STR_T-007926"
                    };
                case PrinterModel.TUP592:
                    return new string[] {    "LPTENUM\\StarTUP592_(STR_T-00B42A",
                                             "USBPRINT\\StarTUP592_(STR_T-00B42A"
                    };
                case PrinterModel.SP500_Cutter:
                    return new string[] {    "LPTENUM\\StarSP542_(STR-001)19CC",
                                             "USBPRINT\\StarSP542_(STR-001)19CC"
                    };
                case PrinterModel.SP500_TearBar:
                    return new string[] {    "LPTENUM\\StarSP512_(STR-001)75D9",
                                             "USBPRINT\\StarSP512_(STR-001)75D9"
                    };
                case PrinterModel.SP700_Cutter_9w:
                    return new string[] {    "LPTENUM\\StarSP742_(STR-001)296B",
                                             "USBPRINT\\StarSP742_(STR-001)296B"
                    };
                case PrinterModel.SP700_TearBar_9w:
                    return new string[] {    "LPTENUM\\StarSP712_(STR-001)FD7F",
                                             "USBPRINT\\StarSP712_(STR-001)FD7F"
                    };
                case PrinterModel.SP700_Cutter_18w:
                    return new string[] {    "LPTENUM\\StarSP747_(STR-001)5D7B",
                                             "USBPRINT\\StarSP747_(STR-001)5D7B"
                    };
                case PrinterModel.SP700_TearBar_18w:
                    return new string[] {    "LPTENUM\\StarSP717_(STR-001)316E",
                                             "USBPRINT\\StarSP717_(STR-001)316E"
                    };
                case PrinterModel.J2_101:
                    return new string[] {    "LPTENUM\\J2J2-101ED2C",
                                             "USBPRINT\\J2J2-101ED2C"
                    };
                case PrinterModel.BSC10BR:
                    return new string[] {    "LPTENUM\\StarBSC10BR_(ESP-001F0FB",
                                             "USBPRINT\\StarBSC10BR_(ESP-001F0FB"
                    };
            }
            throw new ArgumentOutOfRangeException("printerModel");
        }

        /// <summary>
        /// Returns the names a printer of this model can report as its device id: the model name
        /// plus the emulation in brackets. TSP800 has the most variants.
        /// </summary>
        public static string[] GetDeviceIds(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    return new string[] {  
                                            "ops_TSP800 (STR_R-U001)",
                                            "ops_TSP800 (STR_T-U001)",
                                            "TSP800 (STR_R-001)",
                                            "TSP800 (STR_R-U001)",
                                            "TSP800 (STR_T-001)",
                                            "TSP800 (STR_T-E001)",
                                            "TSP800 (STR_T-U001)",
                                            "TSP800 (STR-001)",
                                            "TSP800 (STRP-E001)",
                                            "TSP800 (ESP-E001)",
                                            "TSP800 (STRP-U001)"
                    };
                case PrinterModel.TSP800II:
                    return new string[] {  
                                            "TSP847II (STR_T-001)",
                                            "TSP847II (STRP-001)",
                                            "TSP847II (ESP-001)"
                    };
                case PrinterModel.FVP10:
                    return new string[] {  
                                            "FVP10 (STR_T-001)",
                                            "FVP10 (STRP-001)",
                                            "FVP10 (ESP-001)"
                    };
                case PrinterModel.TSP700II:
                    return new string[] {  
                                            "TSP743II (STR_T-001)",
                                            "TSP743II (ESP-001)"
                    };
                case PrinterModel.TSP650_Cutter:
                    return new string[] {  
                                            "TSP654 (STR_T-001)",
                                            "TSP654 (ESP-001)"
                    };
                case PrinterModel.TSP650_TearBar:
                    return new string[] {  
                                            "TSP651 (STR_T-001)",
                                            "TSP651 (ESP-001)"
                    };
                case PrinterModel.TUP942:
                    return new string[] {  
                                            "TUP942 (STR_T-U001)",
                                            "TUP942 (ESP-001)"
                    };
                case PrinterModel.TUP992:
                    return new string[] {  
                                            "TUP992 (STR_T-U001)",
                                            "TUP992 (ESP-001)"
                    };
                // The ESC/POS entry reads SP542, not TUP542, so it is identical to an SP500_Cutter
                // entry. A device id lookup on that text can find both models.
                case PrinterModel.TUP542:
                    return new string[] {  
                                            "TUP542 (STR_T-001)",
                                            "SP542 (ESP-001)"
                    };
                case PrinterModel.TUP592:
                    return new string[] {  
                                            "TUP592 (STR_T-001)",
                                            "TUP592 (ESP-001)"
                    };
                case PrinterModel.SP500_Cutter:
                    return new string[] {  
                                            "SP542 (STR-001)",
                                            "SP542 (ESP-001)"
                    };
                case PrinterModel.SP500_TearBar:
                    return new string[] {  
                                            "SP512 (STR-001)",
                                            "SP512 (ESP-001)"
                    };
                case PrinterModel.SP700_Cutter_9w:
                    return new string[] {  
                                            "SP742 (STR-001)",
                                            "SP742 (ESP-001)"
                    };
                case PrinterModel.SP700_TearBar_9w:
                    return new string[] {  
                                            "SP712 (STR-001)",
                                            "SP712 (ESP-001)"
                    };
                case PrinterModel.SP700_Cutter_18w:
                    return new string[] {  
                                            "SP747 (STR-001)",
                                            "SP747 (ESP-001)"
                    };
                case PrinterModel.SP700_TearBar_18w:
                    return new string[] {  
                                            "SP717 (STR-001)",
                                            "SP717 (ESP-001)"
                    };
                // The trailing comma inside the array initializer is allowed and adds no element.
                case PrinterModel.J2_101:
                    return new string[] 
                        {
                            "NORVORA-101",
                        };
                case PrinterModel.BSC10BR:
                    return new string[] 
                    {
                        "BSC10BR (ESP-001)"
                    };

            }
            throw new ArgumentOutOfRangeException("printerModel");
        }

        /// <summary>
        /// Returns USB hardware ids of the form USB\VID_xxxx&amp;PID_yyyy. Every model shares the
        /// same id, so this id alone cannot tell models apart.
        /// </summary>
        public static string[] GetUSBVEN_VID_PID(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.TSP800II:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                // FVP10 lists two product ids and is the only model that does.
                case PrinterModel.FVP10:
                    return new string[] {
                         "USB\\VID_0519&PID_000A"
                        ,"USB\\VID_0519&PID_0002"
                    };
                case PrinterModel.TSP700II:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.TUP942:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.TUP992:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.TUP542:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.TUP592:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.SP500_Cutter:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.SP500_TearBar:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.SP700_Cutter_9w:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.SP700_TearBar_9w:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.SP700_Cutter_18w:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.SP700_TearBar_18w:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.TSP650_Cutter:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.TSP650_TearBar:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.J2_101:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.BSC10BR:
                    return new string[] { "USB\\VID_0519&PID_0002" };
            }
            throw new ArgumentOutOfRangeException("printerModel");
        }

        /// <summary>
        /// True only for the SP500 and SP700 families. Unknown values throw instead of defaulting.
        /// </summary>
        public static bool IsDotMatrix(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    return false;
                case PrinterModel.TSP800II:
                    return false;
                case PrinterModel.FVP10:
                    return false;
                case PrinterModel.TSP700II:
                    return false;
                case PrinterModel.TSP650_Cutter:
                    return false;
                case PrinterModel.TSP650_TearBar:
                    return false;
                case PrinterModel.TUP942:
                    return false;
                case PrinterModel.TUP992:
                    return false;
                case PrinterModel.TUP542:
                    return false;
                case PrinterModel.TUP592:
                    return false;
                case PrinterModel.SP500_Cutter:
                    return true;
                case PrinterModel.SP500_TearBar:
                    return true;
                case PrinterModel.SP700_Cutter_9w:
                    return true;
                case PrinterModel.SP700_Cutter_18w:
                    return true;
                case PrinterModel.SP700_TearBar_9w:
                    return true;
                case PrinterModel.SP700_TearBar_18w:
                    return true;
                case PrinterModel.J2_101:
                    return false;
                case PrinterModel.BSC10BR:
                    return false;
            }
            throw new ArgumentOutOfRangeException("printerModel");
        }

        private PrinterModelEnumMapper()
        {
        }
    }
}
