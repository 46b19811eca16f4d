/*
 * Holds the registry key paths, value names and value strings that describe a POSPrinter and a
 * CashDrawer service setup, plus static methods that turn printer choices and port details into
 * those value strings. Switch-based methods map a PrinterModel, character region, ink ribbon,
 * target device and interface type onto the constants below, and return null (or a partly built
 * string, in the model case) when nothing matches. Serial settings pass through SerialField before
 * each Map method compares one field. Port names lose a fixed-length prefix and become zero-based
 * numbers, and an IP address becomes one decimal integer. No mutable state is kept, so the methods
 * can be called in any order.
 */
using System;
using System.Globalization;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility.OPOSRegistryFn
{
    /// <summary>
    ///     This class defines the values for the POSPrinter and CashDrawer OPOS Service
    /// </summary>
    internal sealed class OPOSValues
    {
        /// <summary>
        /// Key for the unversioned POSPrinter control name; its CLSID and CurVer subkeys follow,
        /// then the versioned key that CurVer names.
        /// </summary>
        public const string
            REGKEY_POSPRINTER_CO =
                "Software\\Classes\\OPOS.POSPrinter";

        public const string
            REGKEY_POSPRINTER_CO_CLSID =
                "Software\\Classes\\OPOS.POSPrinter\\CLSID";

        public const string
            REGKEY_POSPRINTER_CO_CURVER =
                "Software\\Classes\\OPOS.POSPrinter\\CurVer";

        public const string
            REGKEY_POSPRINTER_CO_1_13 =
                "Software\\Classes\\OPOS.POSPrinter.1.13";

        public const string REGKEY_POSPRINTER_CO_1_13_CLSID =
            "Software\\Classes\\OPOS.POSPrinter.1.13\\CLSID";

        /// <summary>
        /// Prefix alone, so a value can be matched by its start whatever version text follows it.
        /// </summary>
        public const string VAL_POSPRINTER_CO_PREFIX = "OPOS POSPrinter Control";

        /// <summary>
        /// The unversioned key and the 1.13 key take the same text and the same CLSID, so both
        /// names resolve to one control.
        /// </summary>
        public const string VAL_POSPRINTER_CO =
            "OPOS POSPrinter Control 1.13.000 [Public, by CRM/RCS-Dayton]";

        public const string VAL_POSPRINTER_CO_CLSID =
            "{CCB90152-B81E-11D2-AB74-0040054C3719}";

        /// <summary>
        /// Equals the last segment of REGKEY_POSPRINTER_CO_1_13, which is what makes the CurVer
        /// value point at that key.
        /// </summary>
        public const string VAL_POSPRINTER_CO_CURVER = "OPOS.POSPrinter.1.13";

        public const string VAL_POSPRINTER_CO_1_13 =
            "OPOS POSPrinter Control 1.13.000 [Public, by CRM/RCS-Dayton]";

        public const string VAL_POSPRINTER_CO_1_13_CLSID =
            "{CCB90152-B81E-11D2-AB74-0040054C3719}";

        /// <summary>
        /// Kept as an int rather than a string, unlike most values here; the service object version
        /// below differs from it only in the last digits.
        /// </summary>
        public const int VAL_POSPRINTER_CCO_VERSION = 1013000;

        public const string VAL_POSPRINTER_SO = "J2 OPOS POSPrinter Service Object 2009";

        public const int VAL_POSPRINTER_SO_VERSION = 1013003;


        /// <summary>
        /// The CashDrawer control keys and values mirror the POSPrinter block above, one for one,
        /// with a different CLSID.
        /// </summary>
        public const string
            REGKEY_CASHDRAWER_CO =
                "Software\\Classes\\OPOS.CashDrawer";

        public const string
            REGKEY_CASHDRAWER_CO_CLSID =
                "Software\\Classes\\OPOS.CashDrawer\\CLSID";

        public const string
            REGKEY_CASHDRAWER_CO_CURVER =
                "Software\\Classes\\OPOS.CashDrawer\\CurVer";

        public const string
            REGKEY_CASHDRAWER_CO_1_13 =
                "Software\\Classes\\OPOS.CashDrawer.1.13";

        public const string REGKEY_CASHDRAWER_CO_1_13_CLSID =
            "Software\\Classes\\OPOS.CashDrawer.1.13\\CLSID";

        public const string VAL_CASHDRAWER_CO_PREFIX = "OPOS CashDrawer Control";

        public const string VAL_CASHDRAWER_CO =
            "OPOS CashDrawer Control 1.13.000 [Public, by CRM/RCS-Dayton]";

        public const string VAL_CASHDRAWER_CO_CLSID =
            "{CCB90042-B81E-11D2-AB74-0040054C3719}";

        public const string VAL_CASHDRAWER_CO_CURVER = "OPOS.CashDrawer.1.13";

        public const string VAL_CASHDRAWER_CO_1_13 =
            "OPOS CashDrawer Control 1.13.000 [Public, by CRM/RCS-Dayton]";

        public const string VAL_CASHDRAWER_CO_1_13_CLSID =
            "{CCB90042-B81E-11D2-AB74-0040054C3719}";

        public const int VAL_CASHDRAWER_CCO_VERSION = 1013000;

        public const string VAL_CASHDRAWER_SO = "J2 OPOS CashDrawer ServiceObject 2009";

        public const int VAL_CASHDRAWER_SO_VERSION = 1013003;

        /// <summary>
        /// Root of the service entries; the device-type keys below sit directly under it.
        /// </summary>
        public const string
            REGKEY_OPOS_BASE =
                "SOFTWARE\\OLEforRetail\\ServiceOPOS";

        public const string
            REGKEY_POSPRINTER =
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\POSPrinter";

        public const string
            REGKEY_CASHDRAWER =
                "SOFTWARE\\OLEforRetail\\ServiceOPOS\\CashDrawer";

        public const string KEY_DEFAULT = "";

        /// <summary>
        /// Class id for the general printer service; the two variants after it add a model suffix
        /// to the same base string.
        /// </summary>
        public const string
            VAL_POSPRINTER_CLASSID =
                "J2.OPOSPOSPrinter.Service.2009";

        public const string VAL_POSPRINTER_BSC10_CLASSID =
            "J2.OPOSPOSPrinter.Service.2009.J2-101";

        public const string VAL_POSPRINTER_BSC10BR_CLASSID =
            "J2.OPOSPOSPrinter.Service.2009.BSC10BR";

        public const string
            VAL_CASHDRAWER_CLASSID =
                "J2.OPOSCashDrawer.Service.2009";

        public const string VAL_CASHDRAWER_BSC10_CLASSID =
            "J2.OPOSCashDrawer.Service.2009.J2-101";

        public const string VAL_CASHDRAWER_BSC10BR_CLASSID =
            "J2.OPOSCashDrawer.Service.2009.BSC10BR";

        /// <summary>
        /// Value name and DLL names of the service objects, one per device type.
        /// </summary>
        public const string KEY_SERVICE = "Service";
        public const string VAL_POSPRINTER_SERVICE = "POSPrinterSO.dll";
        public const string VAL_CASHDRAWER_SERVICE = "CashDrawerSO.dll";

        public const string KEY_VERSION = "Version";
        public const string VAL_POSPRINTER_VERSION = "1.13";
        public const string VAL_CASHDRAWER_VERSION = "1.13";

        /// <summary>
        /// Description is not held whole: only a prefix and a suffix are defined, for text supplied
        /// between them.
        /// </summary>
        public const string KEY_DESCRIPTION = "Description";

        public const string
            VAL_POSPRINTER_DESCRIPTION_PREFIX =
                "J2 ";

        public const string VAL_POSPRINTER_DESCRIPTION_SUFFIX =
            " OPOS POSPrinter";

        public const string
            VAL_CASHDRAWER_DESCRIPTION_PREFIX =
                "J2 ";

        public const string VAL_CASHDRAWER_DESCRIPTION_SUFFIX =
            " OPOS CashDrawer";

        /// <summary>
        /// Within each CPP/JPN pair below, the Japan class is always the CPP class plus one, for
        /// example 9 and 10, or 13 and 14.
        /// </summary>
        public const string KEY_DEVICECLASS = "DeviceClass";

        // TSP651 CPP/JPN
        public const string VAL_TSP651_DEVICECLASS = "9";
        public const string VAL_TSP651J_DEVICECLASS = "10";

        // TSP654 CPP/JPN
        public const string VAL_TSP654_DEVICECLASS = "9";
        public const string VAL_TSP654J_DEVICECLASS = "10";

        // TSP743II CPP/JPN
        public const string VAL_TSP743II_DEVICECLASS = "9";
        public const string VAL_TSP743IIJ_DEVICECLASS = "10";

        // TSP847 CPP/JPN
        public const string VAL_TSP847_DEVICECLASS = "7";
        public const string VAL_TSP847J_DEVICECLASS = "8";

        // TSP847II CPP/JPN
        public const string VAL_TSP847II_DEVICECLASS = "9";
        public const string VAL_TSP847IIJ_DEVICECLASS = "10";

        // TUP942 CPP/JPN
        public const string VAL_TUP942_DEVICECLASS = "7";
        public const string VAL_TUP942J_DEVICECLASS = "8";

        // TUP992 CPP/JPN
        public const string VAL_TUP992_DEVICECLASS = "7";
        public const string VAL_TUP992J_DEVICECLASS = "8";

        // TUP542 CPP/JPN
        public const string VAL_TUP542_DEVICECLASS = "9";
        public const string VAL_TUP542J_DEVICECLASS = "10";

        // TUP592 CPP/JPN
        public const string VAL_TUP592_DEVICECLASS = "9";
        public const string VAL_TUP592J_DEVICECLASS = "10";

        // FVP10 CPP/JPN
        public const string VAL_FVP10_DEVICECLASS = "11";
        public const string VAL_FVP10J_DEVICECLASS = "12";

        // J2-101 CPP/JPN
        public const string VAL_J2_101_DEVICECLASS = "13";
        public const string VAL_J2_101J_DEVICECLASS = "14";

        //BSC10BR CPP/JPN
        public const string VAL_BSC10BR_DEVICECLASS = "13";
        public const string VAL_BSC10BRJ_DEVICECLASS = "14";

        // SP512 CPP/JPN
        public const string VAL_SP512_DEVICECLASS = "1";
        public const string VAL_SP512J_DEVICECLASS = "2";

        // SP542 CPP/JPN
        public const string VAL_SP542_DEVICECLASS = "1";
        public const string VAL_SP542J_DEVICECLASS = "2";

        // SP742 CPP/JPN
        public const string VAL_SP742_DEVICECLASS = "3";
        public const string VAL_SP742J_DEVICECLASS = "4";

        // SP746 CPP/JPN
        public const string VAL_SP746_DEVICECLASS = "5";
        public const string VAL_SP746J_DEVICECLASS = "6";

        /// <summary>
        /// Model names written under KEY_MODEL; MapModel picks one of these and then appends the
        /// designation letters that follow.
        /// </summary>
        public const string KEY_MODEL = "Model";
        public const string VAL_SP542_MODEL = "SP542";
        public const string VAL_SP500_MODEL = "SP500";
        public const string VAL_SP742_MODEL = "SP742";
        public const string VAL_SP746_MODEL = "SP746";
        public const string VAL_SP700_MODEL = "SP700";
        public const string VAL_TSP654_MODEL = "TSP654";
        public const string VAL_TSP650_MODEL = "TSP650";
        public const string VAL_TSP743II_MODEL = "TSP743II";
        public const string VAL_TSP700II_MODEL = "TSP700II";
        public const string VAL_TSP847_MODEL = "TSP847";
        public const string VAL_TSP800_MODEL = "TSP800";
        public const string VAL_TSP847II_MODEL = "TSP847II";
        public const string VAL_TSP800II_MODEL = "TSP800II";
        public const string VAL_TUP942_MODEL = "TUP942";
        public const string VAL_TUP992_MODEL = "TUP992";
        public const string VAL_TUP900_MODEL = "TUP900";
        public const string VAL_TUP542_MODEL = "TUP542";
        public const string VAL_TUP592_MODEL = "TUP592";
        public const string VAL_TUP500_MODEL = "TUP500";
        public const string VAL_FVP10_MODEL = "FVP10";
        public const string VAL_J2_101_MODEL = "J2-101";
        public const string VAL_BSC10BR_MODEL = "BSC10BR";

        /// <summary>
        /// Single-letter suffixes that MapModel appends for the interface type; M is appended after
        /// the SP500 and SP700 group names.
        /// </summary>
        public const string VAL_SERIAL_INTERFACE_DESIGNATION = "D";
        public const string VAL_PARALLEL_INTERFACE_DESIGNATION = "C";
        public const string VAL_USB_INTERFACE_DESIGNATION = "U";
        public const string VAL_ETHERNET_INTERFACE_DESIGNATION = "E";
        /// <summary>
        /// Japan region suffix, not used by MapModel.
        /// </summary>
        public const string VAL_JAPAN_CHARACTER_REGION_DESIGNATION = "-J";
        public const string VAL_FRICTION_AND_STEPPING_MOTOR = "M";

        public const string KEY_INTERFACE = "Interface";
        /// <summary>
        /// Each interface value is a distinct power of two, from 1 up to 1024, with gaps only where
        /// no type is defined.
        /// </summary>
        public const string VAL_SERIAL_TYPE1_INTERFACE = "1";
        public const string VAL_SERIAL_TYPE2_INTERFACE = "2";
        public const string VAL_SERIAL_TYPE3_INTERFACE = "4";
        public const string VAL_SERIAL_TYPE4_INTERFACE = "8";
        public const string VAL_PARALLEL_TYPE1_INTERFACE = "16";
        public const string VAL_PARALLEL_TYPE4_INTERFACE = "32";
        public const string VAL_USBPRN_TYPE1_INTERFACE = "64";
        public const string VAL_USBPRN_TYPE4_INTERFACE = "128";
        public const string VAL_USBVEN_TYPE1_INTERFACE = "256";
        public const string VAL_USBVEN_TYPE4_INTERFACE = "512";
        public const string VAL_ETHERNET_TYPE1_INTERFACE = "1024";

        public const string KEY_PORT = "Port";

        /// <summary>
        /// Only these six rates can come back from MapSerialBaudRate; any other rate falls through
        /// to 115200.
        /// </summary>
        public const string KEY_BAUD = "Baud";
        public const string VAL_SERIALBAUDRATE_4800 = "4800";
        public const string VAL_SERIALBAUDRATE_9600 = "9600";
        public const string VAL_SERIALBAUDRATE_19200 = "19200";
        public const string VAL_SERIALBAUDRATE_38400 = "38400";
        public const string VAL_SERIALBAUDRATE_57600 = "57600";
        public const string VAL_SERIALBAUDRATE_115200 = "115200";

        /// <summary>
        /// Parity, data bits and stop bits are stored as small codes, not as the literal counts: 8
        /// data bits is "1", 2 stop bits is "1".
        /// </summary>
        public const string KEY_PARITY = "Parity";
        public const string VAL_SERIALPARITY_NONE = "0";
        public const string VAL_SERIALPARITY_ODD = "1";
        public const string VAL_SERIALPARITY_EVEN = "2";

        public const string KEY_DATA = "Data";
        public const string VAL_SERIALDATABITS_7 = "0";
        public const string VAL_SERIALDATABITS_8 = "1";

        public const string KEY_STOP = "Stop";
        public const string VAL_SERIALSTOPBITS_1 = "0";
        public const string VAL_SERIALSTOPBITS_2 = "1";

        /// <summary>
        /// Default timeout value, stored as a string like the rest.
        /// </summary>
        public const string KEY_TIMEOUT = "Timeout";
        public const string VAL_TIMEOUT_DEFAULT = "10000";

        // CapRecNvBitImage
        public const string KEY_CAP_POSPRINTER_RECNVBITIMAGE = "CapRecNvBitImage";
        /// <summary>
        /// Capability flags use "0" for not capable and "1" for capable.
        /// </summary>
        public const string VAL_NOTCAP_POSPRINTER_RECNVBITIMAGE = "0";
        public const string VAL_CAP_POSPRINTER_RECNVBITIMAGE = "1";

        // CapRecPaperCut
        public const string KEY_CAP_POSPRINTER_RECPAPERCUT = "CapRecPaperCut";
        public const string VAL_NOTCAP_POSPRINTER_RECPAPERCUT = "0";
        public const string VAL_CAP_POSPRINTER_RECPAPERCUT = "1";

        /// <summary>
        /// The Channel1 value takes "1" for the first drawer channel and "0" for the second.
        /// </summary>
        public const string KEY_CASHDRAWER_CHANNEL1 = "Channel1";
        public const string VAL_CASHDRAWER_CHANNEL1 = "1";
        public const string VAL_CASHDRAWER_CHANNEL2 = "0";

        //CapStatus
        public const string
            KEY_CAP_CASHDRAWER_STATUS =
                "CapStatus";

        /// <summary>
        /// Same "0" and "1" convention as the printer capability flags.
        /// </summary>
        public const string VAL_NOTCAP_CASHDRAWER_STATUS = "0";
        public const string VAL_CAP_CASHDRAWER_STATUS = "1";

        /// <summary>
        /// The value name is Active, despite the constant's name; "0" and "1" select low or high.
        /// </summary>
        public const string KEY_CASHDRAWER_ACTIVEHIGH = "Active";
        public const string VAL_CASHDRAWER_ACTIVE_LOW = "0";
        public const string VAL_CASHDRAWER_ACTIVE_HIGH = "1";

        /// <summary>
        /// Off and on pulse defaults share the same value.
        /// </summary>
        public const string KEY_CASHDRAWER_OFFPULSE = "OffPulse";
        public const string VAL_CASHDRAWER_OFFPULSE_DEFAULT = "200";

        public const string KEY_CASHDRAWER_ONPULSE = "OnPulse";
        public const string VAL_CASHDRAWER_ONPULSE_DEFAULT = "200";

        /// <summary>
        /// Text that marks the second-drawer form of a model name.
        /// </summary>
        public const string VAL_SECONDDRAWER_MODEL_INDICATOR = "(2)";

        /// <summary>
        /// MapRecDotsToPaperCut returns one of these five values.
        /// </summary>
        public const string KEY_RECDOTSTO_PAPERCUT = "RecDotsToPaperCut";
        public const string VAL_RECDOTSTO_PAPERCUT_72DOT = "72";
        public const string VAL_RECDOTSTO_PAPERCUT_120DOT = "120";
        public const string VAL_RECDOTSTO_PAPERCUT_136DOT = "136";
        public const string VAL_RECDOTSTO_PAPERCUT_144DOT = "144";
        public const string VAL_RECDOTSTO_PAPERCUT_152DOT = "152";

        /// <summary>
        /// MapRecDotsToTearBar returns only 60, 96, 120, 136, 152 or 200 from this set.
        /// </summary>
        public const string KEY_RECDOTSTO_TEARBAR = "RecDotsToTearBar";
        public const string VAL_RECDOTSTO_TEARBAR_60DOT = "60";
        public const string VAL_RECDOTSTO_TEARBAR_96DOT = "96";
        public const string VAL_RECDOTSTO_TEARBAR_120DOT = "120";
        public const string VAL_RECDOTSTO_TEARBAR_136DOT = "136";
        public const string VAL_RECDOTSTO_TEARBAR_152DOT = "152";
        public const string VAL_RECDOTSTO_TEARBAR_200DOT = "200";

        /// <summary>
        /// Line widths in dots, mostly in steps of 8 from 832 down to 320, with a few extra widths
        /// and a short set from 210 down to 150.
        /// </summary>
        public const string KEY_RECLINEWIDTH = "RecLineWidth";
        public const string VAL_RECLINEWIDTH_832DOT = "832";
        public const string VAL_RECLINEWIDTH_640DOT = "640";
        public const string VAL_RECLINEWIDTH_632DOT = "632";
        public const string VAL_RECLINEWIDTH_624DOT = "624";
        public const string VAL_RECLINEWIDTH_616DOT = "616";
        public const string VAL_RECLINEWIDTH_608DOT = "608";
        public const string VAL_RECLINEWIDTH_600DOT = "600";
        public const string VAL_RECLINEWIDTH_592DOT = "592";
        public const string VAL_RECLINEWIDTH_584DOT = "584";
        public const string VAL_RECLINEWIDTH_576DOT = "576";
        public const string VAL_RECLINEWIDTH_568DOT = "568";
        public const string VAL_RECLINEWIDTH_560DOT = "560";
        public const string VAL_RECLINEWIDTH_552DOT = "552";
        public const string VAL_RECLINEWIDTH_544DOT = "544";
        public const string VAL_RECLINEWIDTH_536DOT = "536";
        public const string VAL_RECLINEWIDTH_528DOT = "528";
        public const string VAL_RECLINEWIDTH_520DOT = "520";
        public const string VAL_RECLINEWIDTH_512DOT = "512";
        public const string VAL_RECLINEWIDTH_504DOT = "504";
        public const string VAL_RECLINEWIDTH_496DOT = "496";
        public const string VAL_RECLINEWIDTH_488DOT = "488";
        public const string VAL_RECLINEWIDTH_480DOT = "480";
        public const string VAL_RECLINEWIDTH_472DOT = "472";
        public const string VAL_RECLINEWIDTH_464DOT = "464";
        public const string VAL_RECLINEWIDTH_456DOT = "456";
        public const string VAL_RECLINEWIDTH_448DOT = "448";
        public const string VAL_RECLINEWIDTH_440DOT = "440";
        public const string VAL_RECLINEWIDTH_432DOT = "432";
        public const string VAL_RECLINEWIDTH_424DOT = "424";
        public const string VAL_RECLINEWIDTH_420DOT = "420";
        public const string VAL_RECLINEWIDTH_416DOT = "416";
        public const string VAL_RECLINEWIDTH_408DOT = "408";
        public const string VAL_RECLINEWIDTH_406DOT = "406";
        public const string VAL_RECLINEWIDTH_400DOT = "400";
        public const string VAL_RECLINEWIDTH_392DOT = "392";
        public const string VAL_RECLINEWIDTH_384DOT = "384";
        public const string VAL_RECLINEWIDTH_376DOT = "376";
        public const string VAL_RECLINEWIDTH_368DOT = "368";
        public const string VAL_RECLINEWIDTH_360DOT = "360";
        public const string VAL_RECLINEWIDTH_352DOT = "352";
        public const string VAL_RECLINEWIDTH_344DOT = "344";
        public const string VAL_RECLINEWIDTH_336DOT = "336";
        public const string VAL_RECLINEWIDTH_328DOT = "328";
        public const string VAL_RECLINEWIDTH_320DOT = "320";
        public const string VAL_RECLINEWIDTH_210DOT = "210";
        public const string VAL_RECLINEWIDTH_200DOT = "200";
        public const string VAL_RECLINEWIDTH_190DOT = "190";
        public const string VAL_RECLINEWIDTH_180DOT = "180";
        public const string VAL_RECLINEWIDTH_160DOT = "160";
        public const string VAL_RECLINEWIDTH_150DOT = "150";

        /// <summary>
        /// Emulation and flow control values are plain numeric codes; MapSerialFlowControl chooses
        /// among the three flow codes.
        /// </summary>
        public const string KEY_EMULATION = "Emulation";
        public const string VAL_EMULATION_STARLINE = "1";
        public const string VAL_EMULATION_ESCPOS = "2";

        public const string KEY_FLOWCONTROL = "FlowControl";
        public const string VAL_FLOWCONTROL_NON = "0";
        public const string VAL_FLOWCONTROL_DSR = "1";
        public const string VAL_FLOWCONTROL_CTS = "2";

        /// <summary>
        /// Display text for each receipt width, keyed in the names by dot width; the BSC10BR set
        /// repeats the BSC10 text exactly.
        /// </summary>
        public const string VAL_BSC10_576DOT_STRING =
            "80mm x Receipt (48 Columns)";

        public const string VAL_BSC10_512DOT_STRING =
            "80mm x Receipt (42 Columns)";

        public const string VAL_BSC10_406DOT_STRING =
            "50.8mm x Receipt (33 Columns)";

        public const string VAL_BSC10_360DOT_STRING =
            "50.8mm x Receipt (30 Columns)";

        public const string VAL_BSC10BR_576DOT_STRING =
            "80mm x Receipt (48 Columns)";

        public const string VAL_BSC10BR_512DOT_STRING =
            "80mm x Receipt (42 Columns)";

        public const string VAL_BSC10BR_406DOT_STRING =
            "50.8mm x Receipt (33 Columns)";

        public const string VAL_BSC10BR_360DOT_STRING =
            "50.8mm x Receipt (30 Columns)";

        /// <summary>
        /// Private constructor: the class holds only constants and static methods, so no instance
        /// is ever created.
        /// </summary>
        private OPOSValues()
        {
        }

        /// <summary>
        /// Switches on the model and returns the dots-to-cutter string; a model with no case
        /// returns null, so callers must handle a missing value.
        /// </summary>
        public static string MapRecDotsToPaperCut(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.SP500_TearBar:
                case PrinterModel.SP500_Cutter:
                case PrinterModel.SP711:
                case PrinterModel.SP700_Cutter_9w:
                case PrinterModel.SP746:
                case PrinterModel.BSC10:
                    // SP500, the SP700 group and BSC10 all share 72, while TSP650, TUP542/592,
                    // J2_101 and BSC10BR share 120.
                    return VAL_RECDOTSTO_PAPERCUT_72DOT;

                case PrinterModel.TSP650_TearBar:
                case PrinterModel.TSP650_Cutter:
                    return VAL_RECDOTSTO_PAPERCUT_120DOT;


                case PrinterModel.TSP700II:
                    return VAL_RECDOTSTO_PAPERCUT_136DOT;

                case PrinterModel.TSP800:
                case PrinterModel.TSP800II:
                    return VAL_RECDOTSTO_PAPERCUT_144DOT;


                case PrinterModel.TUP500:
                case PrinterModel.TUP900:
                    return VAL_RECDOTSTO_PAPERCUT_152DOT;

                case PrinterModel.TUP542:
                case PrinterModel.TUP592:
                    return VAL_RECDOTSTO_PAPERCUT_120DOT;

                case PrinterModel.FVP10:
                    return VAL_RECDOTSTO_PAPERCUT_136DOT;

                case PrinterModel.J2_101:
                case PrinterModel.BSC10BR:
                    return VAL_RECDOTSTO_PAPERCUT_120DOT;
            }

            // Reached only for models not listed above.
            return null;
        }

        /// <summary>
        /// Same shape as MapRecDotsToPaperCut but picks the tear-bar distance; unlisted models
        /// again give null.
        /// </summary>
        public static string MapRecDotsToTearBar(PrinterModel printerModel)
        {
            switch (printerModel)
            {
                case PrinterModel.SP500_TearBar:
                case PrinterModel.SP500_Cutter:
                    // Only the SP500 models use 60; the SP700 group drops to 96 here while it was
                    // 72 for the cutter.
                    return VAL_RECDOTSTO_TEARBAR_60DOT;

                case PrinterModel.SP711:
                case PrinterModel.SP700_Cutter_9w:
                case PrinterModel.SP746:
                case PrinterModel.BSC10:
                    return VAL_RECDOTSTO_TEARBAR_96DOT;

                case PrinterModel.TSP650_TearBar:
                case PrinterModel.TSP650_Cutter:
                    return VAL_RECDOTSTO_TEARBAR_120DOT;

                // TSP700II and TSP800/TSP800II land on the same 200 value, in two separate cases.
                case PrinterModel.TSP700II:
                    return VAL_RECDOTSTO_TEARBAR_200DOT;

                case PrinterModel.TSP800:
                case PrinterModel.TSP800II:
                    return VAL_RECDOTSTO_TEARBAR_200DOT;

                case PrinterModel.TUP500:
                case PrinterModel.TUP900:
                    return VAL_RECDOTSTO_TEARBAR_152DOT;

                case PrinterModel.TUP542:
                case PrinterModel.TUP592:
                    return VAL_RECDOTSTO_TEARBAR_120DOT;

                case PrinterModel.FVP10:
                    return VAL_RECDOTSTO_TEARBAR_136DOT;

                case PrinterModel.J2_101:
                case PrinterModel.BSC10BR:
                    return VAL_RECDOTSTO_TEARBAR_120DOT;
            }

            // Reached only for models not listed above.
            return null;
        }

        /// <summary>
        /// Two-argument form: the ink ribbon is fixed to BlackAndRed, so the SP700 group resolves
        /// to the SP746 classes.
        /// </summary>
        public static string MapDeviceClass(
            PrinterModel printerModel, 
            POSPrinterCharacterRegion characterRegion)
        {
            return OPOSValues.MapDeviceClass(printerModel, characterRegion, InkRibbon.BlackAndRed);
        }
		
        /// <summary>
        /// Picks the DeviceClass string from the model and character region, and, for the SP700
        /// group only, the ink ribbon. Each case returns on a Cpp or Japan match and otherwise
        /// breaks to the final null, so any other region, or any other model, gives null.
        /// </summary>
        public static string MapDeviceClass(
            PrinterModel printerModel,
            POSPrinterCharacterRegion characterRegion,
			InkRibbon inkRibbon)
        {
            switch (printerModel)
            {
                // Cutter and tear-bar SP500 both yield "1" for Cpp and "2" for Japan, since the
                // SP542 and SP512 constants hold the same values.
                case PrinterModel.SP500_Cutter:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_SP542_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_SP512J_DEVICECLASS;
                    break;

                case PrinterModel.SP500_TearBar:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_SP512_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_SP512J_DEVICECLASS;
                    break;

                // This group needs both region and ribbon to match. Example: BSC10 with Japan and
                // Black skips the first three tests and returns "4"; any ribbon other than Black
                // or BlackAndRed falls to null.
                case PrinterModel.SP711:
                case PrinterModel.SP700_Cutter_9w:
				case PrinterModel.SP746:
                case PrinterModel.BSC10:
					if (characterRegion == POSPrinterCharacterRegion.Cpp && 
						inkRibbon == InkRibbon.BlackAndRed) return VAL_SP746_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan && 
						inkRibbon == InkRibbon.BlackAndRed) return VAL_SP746J_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Cpp && 
						inkRibbon == InkRibbon.Black) return VAL_SP742_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan && 
						inkRibbon == InkRibbon.Black) return VAL_SP742J_DEVICECLASS;
                    break;

                // The cutter takes the TSP654 Cpp constant and the TSP651 Japan constant, and the
                // tear bar uses TSP651 for both; all resolve to "9" or "10".
                case PrinterModel.TSP650_Cutter:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_TSP654_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_TSP651J_DEVICECLASS;
                    break;

                case PrinterModel.TSP650_TearBar:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_TSP651_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_TSP651J_DEVICECLASS;
                    break;

                case PrinterModel.TSP700II:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_TSP743II_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_TSP743IIJ_DEVICECLASS;
                    break;

                // TSP800 and TSP800II differ: "7"/"8" for the first, "9"/"10" for the second.
                case PrinterModel.TSP800:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_TSP847_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_TSP847J_DEVICECLASS;
                    break;

                case PrinterModel.TSP800II:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_TSP847II_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_TSP847IIJ_DEVICECLASS;
                    break;

                case PrinterModel.TUP500:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_TUP942_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_TUP942J_DEVICECLASS;
                    break;

                case PrinterModel.TUP900:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_TUP992_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_TUP992J_DEVICECLASS;
                    break;

                case PrinterModel.TUP542:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_TUP542_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_TUP542J_DEVICECLASS;
                    break;

                // TUP592 reuses the TUP542 constants, giving "9" or "10".
                case PrinterModel.TUP592:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_TUP542_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_TUP542J_DEVICECLASS;
                    break;

                case PrinterModel.FVP10:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_FVP10_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_FVP10J_DEVICECLASS;
                    break;

                // J2_101 and BSC10BR both give "13" for Cpp and "14" for Japan.
                case PrinterModel.J2_101:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_J2_101_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_J2_101J_DEVICECLASS;
                    break;

                case PrinterModel.BSC10BR:
					if (characterRegion == POSPrinterCharacterRegion.Cpp) return VAL_BSC10BR_DEVICECLASS;
					if (characterRegion == POSPrinterCharacterRegion.Japan) return VAL_BSC10BRJ_DEVICECLASS;
                    break;
            }

            // Null here means the model, region or ribbon combination had no entry.
            return null;
        }

        /// <summary>
        /// Three-argument form: two-colour printing is assumed, so the SP700 group maps to SP746
        /// for SurePOS.
        /// </summary>
        public static string MapModel(
            PrinterModel printerModel, 
            InterfaceType interfaceType,
            TargetDevice targetDevice)
        {
            return OPOSValues.MapModel(printerModel, interfaceType, targetDevice, true);
        }

        /// <summary>
        /// Builds the Model value in two steps: a base name from the printer model and target
        /// device, then one interface letter. Example: SP711, SurePOS, one colour, Serial gives
        /// "SP742" + "M" + "D" = "SP742MD"; TSP800II for another target over Ethernet gives
        /// "TSP800IIE".
        /// </summary>
        public static string MapModel(
            PrinterModel printerModel,
            InterfaceType interfaceType,
            TargetDevice targetDevice,
            bool isTwoColorPrinting)
        {
            // Starts empty rather than null, so an unlisted model still gets an interface letter
            // appended and yields just that letter, such as "U".
            string mappedModel = "";

            switch (printerModel)
            {
                case PrinterModel.SP500_Cutter:
                case PrinterModel.SP500_TearBar:
                    // SurePOS selects the specific model name and any other target the family
                    // name; the same rule holds for the cases below that test targetDevice.
                    mappedModel = (targetDevice == TargetDevice.SurePOS) ? VAL_SP542_MODEL : VAL_SP500_MODEL;
                    mappedModel += VAL_FRICTION_AND_STEPPING_MOTOR;
                    break;

                case PrinterModel.SP711:
                case PrinterModel.SP700_Cutter_9w:
				case PrinterModel.SP746:
                case PrinterModel.BSC10:
                    // Only SurePOS is affected by the colour flag; other targets get SP700 either
                    // way.
                    if (isTwoColorPrinting)
                    {
                        mappedModel = (targetDevice == TargetDevice.SurePOS) ? VAL_SP746_MODEL : VAL_SP700_MODEL;
                    }
                    else
                    {
                        mappedModel = (targetDevice == TargetDevice.SurePOS) ? VAL_SP742_MODEL : VAL_SP700_MODEL;
                    }
                    // The motor letter comes before the interface letter, so the order of the two
                    // switches fixes the suffix order.
                    mappedModel += VAL_FRICTION_AND_STEPPING_MOTOR;
                    break;

                case PrinterModel.TSP650_Cutter:
                case PrinterModel.TSP650_TearBar:
                    mappedModel = (targetDevice == TargetDevice.SurePOS) ? VAL_TSP654_MODEL : VAL_TSP650_MODEL;
                    break;

                case PrinterModel.TSP700II:
                    mappedModel = (targetDevice == TargetDevice.SurePOS) ? VAL_TSP743II_MODEL : VAL_TSP700II_MODEL;
                    break;

                case PrinterModel.TSP800:
                    mappedModel = (targetDevice == TargetDevice.SurePOS) ? VAL_TSP847_MODEL : VAL_TSP800_MODEL;
                    break;

                case PrinterModel.TSP800II:
                    mappedModel = (targetDevice == TargetDevice.SurePOS) ? VAL_TSP847II_MODEL : VAL_TSP800II_MODEL;
                    break;

                case PrinterModel.TUP500:
                case PrinterModel.TUP900:
                    mappedModel = (targetDevice == TargetDevice.SurePOS) ? VAL_TUP992_MODEL : VAL_TUP900_MODEL;
                    break;

                case PrinterModel.TUP542:
                case PrinterModel.TUP592:
                    mappedModel = (targetDevice == TargetDevice.SurePOS) ? VAL_TUP592_MODEL : VAL_TUP500_MODEL;
                    break;

                case PrinterModel.FVP10:
                    // Written as a literal that already ends in U, which is why the USB branch
                    // below skips FVP10.
                    mappedModel = "FVP10U";
                    break;

                case PrinterModel.J2_101:
                    mappedModel = VAL_J2_101_MODEL;
                    break;

                case PrinterModel.BSC10BR:
                    mappedModel = VAL_BSC10BR_MODEL;
                    break;
            }

            // An interface type with no case adds nothing.
            switch (interfaceType)
            {
                case InterfaceType.Serial:
                    mappedModel += VAL_SERIAL_INTERFACE_DESIGNATION;
                    break;

                case InterfaceType.Parallel:
                    mappedModel += VAL_PARALLEL_INTERFACE_DESIGNATION;
                    break;

                case InterfaceType.USB:
                    // Stops FVP10 over USB from becoming "FVP10UU".
                    if (printerModel != PrinterModel.FVP10)
                    {
                        mappedModel += VAL_USB_INTERFACE_DESIGNATION;
                    }
                    break;

                case InterfaceType.Ethernet:
                    mappedModel += VAL_ETHERNET_INTERFACE_DESIGNATION;
                    break;
            }

            return mappedModel;
        }

        /// <summary>
        /// Drops the first three characters and parses the rest: "COM1" gives "0", "COM10" gives
        /// "9". A non-numeric tail makes int.Parse throw FormatException.
        /// </summary>
        public static string MapSerialPort(string portName)
        {
            // COM1-64 --> 0-63
            int portNo = int.Parse(portName.Substring(3));
            return (portNo - 1).ToString();
        }

        /// <summary>
        /// Field i of "baud,parity,data,stop,flow". The connection's PortSettings
        /// ("Baud=9600 bps,Parity=None,Data Bits=8,Stop Bit=1,...,Return Protocol=Hardware")
        /// gives the same fields: the number, or the first letter in lower case for parity and flow.
        /// </summary>
        static string SerialField(string portSettings, int i)
        {
            // Splitting on commas gives the positional fields in the short form, or key=value
            // pairs in the connection form.
            string[] fields = portSettings.Split(',');
            // No '=' in the first field means the short form, and the field is returned as it
            // stands, without trimming or case change.
            if (fields[0].IndexOf('=') < 0) return fields[i];
            // In the connection form, flow control is read from field 6 instead of 4.
            string field = fields[i == 4 ? 6 : i];
            // Keeps what follows '=' up to the first space: "Baud=9600 bps" becomes "9600".
            field = field.Substring(field.IndexOf('=') + 1).Split(' ')[0];
            // Parity and flow keep only their first letter in lower case, so "Parity=None" gives
            // "n" and a flow value of "Hardware" gives "h".
            return (i == 1 || i == 4) ? field.Substring(0, 1).ToLowerInvariant() : field;
        }

        /// <summary>
        /// The settings are comma-separated as baud,parity,data,stop,flow, for example
        /// "9600,n,8,1,h", or in the connection's "Baud=... bps,..." form (see SerialField).
        /// Each Map method indexes one field, so a shorter string throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string MapSerialBaudRate(string portSettings)
        {
            // Exact string match against the known rates; "9600" returns "9600", and an unknown or
            // empty value returns "115200".
            string baud = SerialField(portSettings, 0);

            if (baud == VAL_SERIALBAUDRATE_4800)
            {
                return VAL_SERIALBAUDRATE_4800;
            }
            else if (baud == VAL_SERIALBAUDRATE_9600)
            {
                return VAL_SERIALBAUDRATE_9600;
            }
            else if (baud == VAL_SERIALBAUDRATE_19200)
            {
                return VAL_SERIALBAUDRATE_19200;
            }
            else if (baud == VAL_SERIALBAUDRATE_38400)
            {
                return VAL_SERIALBAUDRATE_38400;
            }
            else if (baud == VAL_SERIALBAUDRATE_57600)
            {
                return VAL_SERIALBAUDRATE_57600;
            }
            else
            {
                return VAL_SERIALBAUDRATE_115200;
            }
        }

        /// <summary>
        /// Only "n" and "e" are tested; every other letter, including an empty or upper-case one,
        /// yields the odd code "1".
        /// </summary>
        public static string MapSerialParity(string portSettings)
        {
            string parity = SerialField(portSettings, 1);

            if (parity == "n")
            {
                return VAL_SERIALPARITY_NONE;
            }
            else if (parity == "e")
            {
                return VAL_SERIALPARITY_EVEN;
            }
            else
            {
                return VAL_SERIALPARITY_ODD;
            }
        }

        /// <summary>
        /// Only "7" gives the 7-bit code "0"; anything else is treated as 8 bits and gives "1".
        /// </summary>
        public static string MapSerialDataBits(string portSettings)
        {
            string data = SerialField(portSettings, 2);

            if (data == "7")
            {
                return VAL_SERIALDATABITS_7;
            }
            else
            {
                return VAL_SERIALDATABITS_8;
            }
        }

        /// <summary>
        /// Only "1" gives "0"; every other value, "2" included, gives "1".
        /// </summary>
        public static string MapSerialStopBits(string portSettings)
        {
            string stop = SerialField(portSettings, 3);

            if (stop == "1")
            {
                return VAL_SERIALSTOPBITS_1;
            }
            else
            {
                return VAL_SERIALSTOPBITS_2;
            }
        }

        /// <summary>
        /// "h" maps to the DSR code "1" and "c" to the CTS code "2"; any other letter means no flow
        /// control, "0".
        /// </summary>
        public static string MapSerialFlowControl(string portSettings)
        {
            string flowControl = SerialField(portSettings, 4);

            if (flowControl == "h")
            {
                return VAL_FLOWCONTROL_DSR;
            }
            else if (flowControl == "c")
            {
                return VAL_FLOWCONTROL_CTS;
            }
            else
            {
                return VAL_FLOWCONTROL_NON;
            }
        }

        /// <summary>
        /// Same prefix-and-subtract rule as MapSerialPort, for three-letter parallel names; "LPT2"
        /// gives "1".
        /// </summary>
        public static string MapParallelPort(string portName)
        {
            // LPT1 --> 0
            int portNo = int.Parse(portName.Substring(3));
            return (portNo - 1).ToString();
        }

        /// <summary>
        /// Needs a queue string at least seven characters long, or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string MapUSBPrnPort(string queueInfo)
        {
            // The first seven characters ("USBPRN:") are dropped to get the queue whose port is looked up.
            string queueName = queueInfo.Substring(7);
            // The port name returned here is parsed below by skipping its first three characters,
            // so it must have that shape.
            string portName = PrinterPortManager.GetPortName(queueName);

            // USB001 --> 0
            int portNo = int.Parse(portName.Substring(3));
            // "USB001" has the tail "001", which parses to 1 and returns "0".
            return (portNo - 1).ToString();
        }

        /// <summary>
        /// Skips the first ten characters and parses the rest as the port number, so a tail of "3"
        /// returns "2". A shorter name or a non-numeric tail throws.
        /// </summary>
        public static string MapUSBVenPort(string portName)
        {
            int portNo = int.Parse(portName.Substring(10));
            return (portNo - 1).ToString();
        }

        // NOTE: IPアドレスは10進数の形に変換して保存する。
        public static string MapIPAddress(string portName)
        {
            // Removes a four-character prefix and splits the address at its dots; fewer than four
            // parts throws IndexOutOfRangeException.
            string[] ipAddressParts = portName.Substring(4).Split('.');

            // byte.Parse limits each octet to 0 through 255 and throws OverflowException above
            // that.
            byte oct1 = byte.Parse(ipAddressParts[0]);
            byte oct2 = byte.Parse(ipAddressParts[1]);
            byte oct3 = byte.Parse(ipAddressParts[2]);
            byte oct4 = byte.Parse(ipAddressParts[3]);

            string hexValue = oct4.ToString("X2") + oct3.ToString("X2") + oct2.ToString("X2") + oct1.ToString("X2");

            // Reads the reversed hex as one integer, so "0A01A8C0" returns "167880896", the first
            // octet landing in the lowest byte.
            return int.Parse(hexValue, NumberStyles.HexNumber).ToString();
        }
    }
}
