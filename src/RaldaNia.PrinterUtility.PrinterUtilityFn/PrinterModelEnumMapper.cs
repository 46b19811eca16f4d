/*
 * Converts between the PrinterModel enum, short model names and driver names in both directions,
 * and looks up the Plug-and-Play ids, device ids and USB hardware ids a model can show up with.
 * Text-to-enum lookups switch on the const strings, so a match is exact on the whole text, and
 * enum-to-text lookups return those same constants. The result of one lookup can be fed to
 * another, so MapValue and MapDriver chain both ways through the enum. Values and Drivers are
 * parallel arrays built anew on each read. No state is kept between calls, so the methods can be
 * called in any order.
 */
using System;

namespace RaldaNia.PrinterUtility.PrinterUtilityFn
{
    /// <summary>
    /// Maps each PrinterModel to its short model name, Windows driver name, Plug-and-Play ids,
    /// device ids and USB hardware ids, and tells whether it is dot-matrix. The name, driver, device
    /// id and USB hardware id switches list every model; GetPnPIds and IsDotMatrix list the first
    /// 18 models only. A model missing from a switch throws ArgumentOutOfRangeException.
    /// </summary>
    public sealed class PrinterModelEnumMapper
    {

        /// <summary>
        /// Each model has a short-name constant and a matching one with the suffix _Driver. Both
        /// are const rather than static fields so they can be case labels in the string switches
        /// below. Because they are const, their text is compiled into any calling assembly, so a
        /// changed value reaches callers only after they are rebuilt.
        /// </summary>
        public const string TSP800                  = "TSP800";
        /// <summary>
        /// MapDriver(string) compares the whole driver text, so an input that differs only in case,
        /// spacing or the bracketed part does not match and reaches the throw.
        /// </summary>
        public const string TSP800_Driver           = "Star TSP800 (TSP847)";
        /// <summary>
        /// The short name TSP800II differs from the TSP847II in its driver's brackets. That
        /// bracketed name is also the one its device ids use, so searching GetDeviceIds output for
        /// the short name alone finds nothing.
        /// </summary>
        public const string TSP800II                = "TSP800II";
        public const string TSP800II_Driver         = "Star TSP800II (TSP847II)";
        /// <summary>
        /// The FVP10 driver text has no bracketed part, unlike most of the models above and below
        /// it, so it is only a prefix and the short name.
        /// </summary>
        public const string FVP10                   = "FVP10";
        public const string FVP10_Driver            = "Star FVP10";
        /// <summary>
        /// For the TSP650 pair the short names are TSP654 and TSP651, not the member names, so
        /// MapValue(PrinterModel.TSP650_Cutter) returns "TSP654". Both must stay different from the
        /// later TSP650 constant, whose text is "TSP650".
        /// </summary>
        public const string TSP650_Cutter           = "TSP654";
        public const string TSP650_Cutter_Driver    = "Star TSP650 Cutter (TSP654)";
        public const string TSP650_TearBar          = "TSP651";
        public const string TSP650_TearBar_Driver   = "Star TSP650 TearBar (TSP651)";
        /// <summary>
        /// As with TSP800II, the short name is TSP700II while the driver brackets, the
        /// Plug-and-Play ids and the device ids all use TSP743II.
        /// </summary>
        public const string TSP700II                = "TSP700II";
        public const string TSP700II_Driver         = "Star TSP700II (TSP743II)";
        /// <summary>
        /// TUP942 and TUP992 share the TUP900 family text in their driver names, and only the
        /// bracketed part keeps the two driver texts apart. MapDriver(string) depends on that,
        /// since C# rejects two case labels with the same constant value.
        /// </summary>
        public const string TUP942                  = "TUP942";
        public const string TUP942_Driver           = "Star TUP900 (TUP942)";
        public const string TUP992                  = "TUP992";
        public const string TUP992_Driver           = "Star TUP900 Presenter (TUP992)";
        public const string TUP542                  = "TUP542";
        public const string TUP542_Driver           = "Star TUP500 (TUP542)";
        public const string TUP592                  = "TUP592";
        public const string TUP592_Driver           = "Star TUP500 Presenter (TUP592)";
        /// <summary>
        /// The SP700 short names are codes such as SP742, not the member names:
        /// MapValue(PrinterModel.SP700_Cutter_18w) returns "SP747", and MapValue("SP747") returns
        /// that model back.
        /// </summary>
        public const string SP700_Cutter_9w         = "SP742";
        public const string SP700_Cutter_9w_Driver  = "Star SP700 Cutter (SP742)";
        public const string SP700_TearBar_9w        = "SP712";
        public const string SP700_TearBar_9w_Driver = "Star SP700 TearBar (SP712)";
        public const string SP700_Cutter_18w        = "SP747";
        public const string SP700_Cutter_18w_Driver = "Star SP700 Cutter (SP747)";
        public const string SP700_TearBar_18w       = "SP717";
        public const string SP700_TearBar_18w_Driver= "Star SP700 TearBar (SP717)";
        /// <summary>
        /// SP500_Cutter's short name SP542 also appears in one of TUP542's device ids, which is the
        /// only device id text shared by two models here.
        /// </summary>
        public const string SP500_Cutter            = "SP542";
        public const string SP500_Cutter_Driver     = "Star SP500 Cutter (SP542)";
        public const string SP500_TearBar           = "SP512";
        public const string SP500_TearBar_Driver    = "Star SP500 TearBar (SP512)";
        /// <summary>
        /// For this model the model name and the driver name are the same text.
        /// </summary>
        public const string J2_101                  = "NORVORA-101";
        public const string J2_101_Driver           = "NORVORA-101";
        /// <summary>
        /// BSC10BR's device id and both of its Plug-and-Play ids carry only the ESP tag, so no STR
        /// form is listed for it.
        /// </summary>
        public const string BSC10BR                 = "BSC10BR";
        public const string BSC10BR_Driver          = "Star BSC10BR";
        /// <summary>
        /// Models added after the first 18: the model name is the member's own name, and so is the
        /// driver name, since no other is known here.
        /// </summary>
        public const string FT90Series = "FT90Series";
        public const string FT90Series_Driver = "FT90Series";
        /// <summary>
        /// FT90Series2 begins with the text of FT90Series, but the string switches compare whole
        /// strings, so "FT90Series2" never matches the FT90Series label and each text gives its own
        /// enum value.
        /// </summary>
        public const string FT90Series2 = "FT90Series2";
        public const string FT90Series2_Driver = "FT90Series2";
        public const string BA710 = "BA710";
        public const string BA710_Driver = "BA710";
        public const string RP80 = "RP80";
        public const string RP80_Driver = "RP80";
        public const string RP80F = "RP80F";
        public const string RP80F_Driver = "RP80F";
        public const string BA410FWLN = "BA410FWLN";
        public const string BA410FWLN_Driver = "BA410FWLN";
        public const string BA410F = "BA410F";
        public const string BA410F_Driver = "BA410F";
        public const string RP58F = "RP58F";
        public const string RP58F_Driver = "RP58F";
        public const string RP80MDEF = "RP80MDEF";
        public const string RP80MDEF_Driver = "RP80MDEF";
        public const string RP58MDEF = "RP58MDEF";
        public const string RP58MDEF_Driver = "RP58MDEF";
        public const string RP80FWLN = "RP80FWLN";
        public const string RP80FWLN_Driver = "RP80FWLN";
        public const string BA410 = "BA410";
        public const string BA410_Driver = "BA410";
        public const string RP58FWLN = "RP58FWLN";
        public const string RP58FWLN_Driver = "RP58FWLN";
        public const string RP58 = "RP58";
        public const string RP58_Driver = "RP58";
        public const string RP58F2 = "RP58F2";
        public const string RP58F2_Driver = "RP58F2";
        /// <summary>
        /// FVP30 and FVP31 differ from FVP10 only in their digits. As exact texts they give three
        /// different enum values. Unlike FVP10, they return an empty device id list.
        /// </summary>
        public const string FVP30 = "FVP30";
        public const string FVP30_Driver = "FVP30";
        public const string FVP31 = "FVP31";
        public const string FVP31_Driver = "FVP31";
        public const string RP80Mattel = "RP80Mattel";
        public const string RP80Mattel_Driver = "RP80Mattel";
        public const string RP58Mattel = "RP58Mattel";
        public const string RP58Mattel_Driver = "RP58Mattel";
        public const string B3SM = "B3SM";
        public const string B3SM_Driver = "B3SM";
        /// <summary>
        /// The text here is "TSP650", unlike TSP650_Cutter ("TSP654") and TSP650_TearBar
        /// ("TSP651"), so MapValue("TSP650") returns PrinterModel.TSP650 and neither of the earlier
        /// two.
        /// </summary>
        public const string TSP650 = "TSP650";
        public const string TSP650_Driver = "TSP650";
        public const string TSP650II = "TSP650II";
        public const string TSP650II_Driver = "TSP650II";
        public const string SP522 = "SP522";
        public const string SP522_Driver = "SP522";
        /// <summary>
        /// SP743 is separate from SP700_Cutter_9w, whose text is "SP742", and from FT10_SP742,
        /// whose text keeps the FT10_ prefix. So MapValue("SP742") returns SP700_Cutter_9w.
        /// </summary>
        public const string SP743 = "SP743";
        public const string SP743_Driver = "SP743";
        public const string FT10_SP742 = "FT10_SP742";
        public const string FT10_SP742_Driver = "FT10_SP742";
        /// <summary>
        /// BSC10, BSC10BR and BSC10_Swiss are three separate texts. Since matching is whole-string,
        /// "BSC10" gives PrinterModel.BSC10 only, even though the other two begin with it.
        /// </summary>
        public const string BSC10 = "BSC10";
        public const string BSC10_Driver = "BSC10";
        public const string BSC10_Swiss = "BSC10_Swiss";
        public const string BSC10_Swiss_Driver = "BSC10_Swiss";
        /// <summary>
        /// TUP500 and TUP900 are also family names inside the TUP542 and TUP942 driver texts.
        /// MapDriver("TUP500") returns PrinterModel.TUP500, while the full TUP542 driver text
        /// returns TUP542.
        /// </summary>
        public const string TUP500 = "TUP500";
        public const string TUP500_Driver = "TUP500";
        public const string TUP900 = "TUP900";
        public const string TUP900_Driver = "TUP900";
        /// <summary>
        /// Names such as TM_U590 are stored with underscores, so MapValue("TM-U590") with a hyphen
        /// matches nothing and throws.
        /// </summary>
        public const string TM_U590 = "TM_U590";
        public const string TM_U590_Driver = "TM_U590";
        public const string TM_U590P = "TM_U590P";
        public const string TM_U590P_Driver = "TM_U590P";
        public const string TM_U675 = "TM_U675";
        public const string TM_U675_Driver = "TM_U675";
        public const string TM_U675P = "TM_U675P";
        public const string TM_U675P_Driver = "TM_U675P";
        public const string TM_H5000_s2 = "TM_H5000_s2";
        public const string TM_H5000_s2_Driver = "TM_H5000_s2";
        public const string TM_H6000_s2 = "TM_H6000_s2";
        public const string TM_H6000_s2_Driver = "TM_H6000_s2";
        public const string TM_P60 = "TM_P60";
        public const string TM_P60_Driver = "TM_P60";
        public const string TM_P80 = "TM_P80";
        public const string TM_P80_Driver = "TM_P80";
        public const string TM_P80_W = "TM_P80_W";
        public const string TM_P80_W_Driver = "TM_P80_W";
        public const string TM_P80II = "TM_P80II";
        public const string TM_P80II_Driver = "TM_P80II";
        public const string TM_P80II_W = "TM_P80II_W";
        public const string TM_P80II_W_Driver = "TM_P80II_W";
        public const string TM_T88II = "TM_T88II";
        public const string TM_T88II_Driver = "TM_T88II";
        public const string TM_T88II_LB = "TM_T88II_LB";
        public const string TM_T88II_LB_Driver = "TM_T88II_LB";
        public const string TM_T90 = "TM_T90";
        public const string TM_T90_Driver = "TM_T90";
        public const string TM_T70 = "TM_T70";
        public const string TM_T70_Driver = "TM_T70";
        public const string TM_T70_i = "TM_T70_i";
        public const string TM_T70_i_Driver = "TM_T70_i";
        public const string SP711 = "SP711";
        public const string SP711_Driver = "SP711";
        public const string SP746 = "SP746";
        public const string SP746_Driver = "SP746";
        public const string GM = "GM";
        public const string GM_Driver = "GM";
        public const string SK1 = "SK1";
        public const string SK1_Driver = "SK1";
        public const string Ingenico_iCT220 = "Ingenico_iCT220";
        public const string Ingenico_iCT220_Driver = "Ingenico_iCT220";
        public const string Ingenico_iPP320 = "Ingenico_iPP320";
        public const string Ingenico_iPP320_Driver = "Ingenico_iPP320";
        public const string TSP300 = "TSP300";
        public const string TSP300_Driver = "TSP300";
        public const string TSP300II = "TSP300II";
        public const string TSP300II_Driver = "TSP300II";
        /// <summary>
        /// TUP542B differs from TUP542 only by the trailing B, so the two are distinct case labels.
        /// TUP542B has an empty device id list, while TUP542 has two entries.
        /// </summary>
        public const string TUP542B = "TUP542B";
        public const string TUP542B_Driver = "TUP542B";
        public const string TUP992B = "TUP992B";
        public const string TUP992B_Driver = "TUP992B";
        /// <summary>
        /// Order must match Drivers entry for entry, so index i in one array names the same model
        /// as index i in the other.
        /// </summary>
        public static string[] Values
        {
            // Builds a new array on each read, so a caller may sort or overwrite its copy without
            // changing what later reads return. Reading inside a loop allocates a fresh array on
            // every pass.
            get
            {
                // Indexes 0 to 17 hold exactly the models that GetPnPIds and IsDotMatrix accept.
                // Index 18, FT90Series, is the first that makes those two throw, so a caller
                // walking the whole array must stop or catch there.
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
                                      BSC10BR,
                                      FT90Series,
                                      FT90Series2,
                                      BA710,
                                      RP80,
                                      RP80F,
                                      BA410FWLN,
                                      BA410F,
                                      RP58F,
                                      RP80MDEF,
                                      RP58MDEF,
                                      RP80FWLN,
                                      BA410,
                                      RP58FWLN,
                                      RP58,
                                      RP58F2,
                                      FVP30,
                                      FVP31,
                                      RP80Mattel,
                                      RP58Mattel,
                                      B3SM,
                                      TSP650,
                                      TSP650II,
                                      SP522,
                                      SP743,
                                      FT10_SP742,
                                      BSC10,
                                      BSC10_Swiss,
                                      TUP500,
                                      TUP900,
                                      TM_U590,
                                      TM_U590P,
                                      TM_U675,
                                      TM_U675P,
                                      TM_H5000_s2,
                                      TM_H6000_s2,
                                      TM_P60,
                                      TM_P80,
                                      TM_P80_W,
                                      TM_P80II,
                                      TM_P80II_W,
                                      TM_T88II,
                                      TM_T88II_LB,
                                      TM_T90,
                                      TM_T70,
                                      TM_T70_i,
                                      SP711,
                                      SP746,
                                      GM,
                                      SK1,
                                      Ingenico_iCT220,
                                      Ingenico_iPP320,
                                      TSP300,
                                      TSP300II,
                                      TUP542B,
                                      TUP992B
                };
            }
        }

        /// <summary>
        /// The J2_101 entry uses the model constant, which has the same text as J2_101_Driver.
        /// </summary>
        public static string[] Drivers
        {
            // Like Values, this getter allocates a fresh array on every read.
            get
            {
                // For each index i, entry i equals MapDriver(MapValue(Values[i])): index 0 gives
                // the TSP800 driver text, and index 16 gives "NORVORA-101". A new model has to go
                // in at the same position here and in Values.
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
                    BSC10BR_Driver,
                    FT90Series_Driver,
                    FT90Series2_Driver,
                    BA710_Driver,
                    RP80_Driver,
                    RP80F_Driver,
                    BA410FWLN_Driver,
                    BA410F_Driver,
                    RP58F_Driver,
                    RP80MDEF_Driver,
                    RP58MDEF_Driver,
                    RP80FWLN_Driver,
                    BA410_Driver,
                    RP58FWLN_Driver,
                    RP58_Driver,
                    RP58F2_Driver,
                    FVP30_Driver,
                    FVP31_Driver,
                    RP80Mattel_Driver,
                    RP58Mattel_Driver,
                    B3SM_Driver,
                    TSP650_Driver,
                    TSP650II_Driver,
                    SP522_Driver,
                    SP743_Driver,
                    FT10_SP742_Driver,
                    BSC10_Driver,
                    BSC10_Swiss_Driver,
                    TUP500_Driver,
                    TUP900_Driver,
                    TM_U590_Driver,
                    TM_U590P_Driver,
                    TM_U675_Driver,
                    TM_U675P_Driver,
                    TM_H5000_s2_Driver,
                    TM_H6000_s2_Driver,
                    TM_P60_Driver,
                    TM_P80_Driver,
                    TM_P80_W_Driver,
                    TM_P80II_Driver,
                    TM_P80II_W_Driver,
                    TM_T88II_Driver,
                    TM_T88II_LB_Driver,
                    TM_T90_Driver,
                    TM_T70_Driver,
                    TM_T70_i_Driver,
                    SP711_Driver,
                    SP746_Driver,
                    GM_Driver,
                    SK1_Driver,
                    Ingenico_iCT220_Driver,
                    Ingenico_iPP320_Driver,
                    TSP300_Driver,
                    TSP300II_Driver,
                    TUP542B_Driver,
                    TUP992B_Driver
                };            }
        }

        /// <summary>
        /// Enum-to-name direction. Every case returns the constant of the same name, so
        /// MapValue(MapValue(m)) returns m for each listed model.
        /// </summary>
        public static string MapValue(PrinterModel value)
        {
            // A PrinterModel outside the listed cases, such as an integer cast to the enum, falls
            // out of the switch and reaches the throw below.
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
                // Returns "NORVORA-101", which is also this model's driver text and its only
                // device id.
                case PrinterModel.J2_101:
                    return J2_101;
                case PrinterModel.BSC10BR:
                    return BSC10BR;
                case PrinterModel.FT90Series:
                    return FT90Series;
                case PrinterModel.FT90Series2:
                    return FT90Series2;
                case PrinterModel.BA710:
                    return BA710;
                case PrinterModel.RP80:
                    return RP80;
                case PrinterModel.RP80F:
                    return RP80F;
                case PrinterModel.BA410FWLN:
                    return BA410FWLN;
                case PrinterModel.BA410F:
                    return BA410F;
                case PrinterModel.RP58F:
                    return RP58F;
                case PrinterModel.RP80MDEF:
                    return RP80MDEF;
                case PrinterModel.RP58MDEF:
                    return RP58MDEF;
                case PrinterModel.RP80FWLN:
                    return RP80FWLN;
                case PrinterModel.BA410:
                    return BA410;
                case PrinterModel.RP58FWLN:
                    return RP58FWLN;
                case PrinterModel.RP58:
                    return RP58;
                case PrinterModel.RP58F2:
                    return RP58F2;
                case PrinterModel.FVP30:
                    return FVP30;
                case PrinterModel.FVP31:
                    return FVP31;
                case PrinterModel.RP80Mattel:
                    return RP80Mattel;
                case PrinterModel.RP58Mattel:
                    return RP58Mattel;
                case PrinterModel.B3SM:
                    return B3SM;
                case PrinterModel.TSP650:
                    return TSP650;
                case PrinterModel.TSP650II:
                    return TSP650II;
                case PrinterModel.SP522:
                    return SP522;
                case PrinterModel.SP743:
                    return SP743;
                case PrinterModel.FT10_SP742:
                    return FT10_SP742;
                case PrinterModel.BSC10:
                    return BSC10;
                case PrinterModel.BSC10_Swiss:
                    return BSC10_Swiss;
                case PrinterModel.TUP500:
                    return TUP500;
                case PrinterModel.TUP900:
                    return TUP900;
                case PrinterModel.TM_U590:
                    return TM_U590;
                case PrinterModel.TM_U590P:
                    return TM_U590P;
                case PrinterModel.TM_U675:
                    return TM_U675;
                case PrinterModel.TM_U675P:
                    return TM_U675P;
                case PrinterModel.TM_H5000_s2:
                    return TM_H5000_s2;
                case PrinterModel.TM_H6000_s2:
                    return TM_H6000_s2;
                case PrinterModel.TM_P60:
                    return TM_P60;
                case PrinterModel.TM_P80:
                    return TM_P80;
                case PrinterModel.TM_P80_W:
                    return TM_P80_W;
                case PrinterModel.TM_P80II:
                    return TM_P80II;
                case PrinterModel.TM_P80II_W:
                    return TM_P80II_W;
                case PrinterModel.TM_T88II:
                    return TM_T88II;
                case PrinterModel.TM_T88II_LB:
                    return TM_T88II_LB;
                case PrinterModel.TM_T90:
                    return TM_T90;
                case PrinterModel.TM_T70:
                    return TM_T70;
                case PrinterModel.TM_T70_i:
                    return TM_T70_i;
                case PrinterModel.SP711:
                    return SP711;
                case PrinterModel.SP746:
                    return SP746;
                case PrinterModel.GM:
                    return GM;
                case PrinterModel.SK1:
                    return SK1;
                case PrinterModel.Ingenico_iCT220:
                    return Ingenico_iCT220;
                case PrinterModel.Ingenico_iPP320:
                    return Ingenico_iPP320;
                case PrinterModel.TSP300:
                    return TSP300;
                case PrinterModel.TSP300II:
                    return TSP300II;
                case PrinterModel.TUP542B:
                    return TUP542B;
                case PrinterModel.TUP992B:
                    return TUP992B;
            }
            // The exception names "value", this method's parameter.
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// Exact, case-sensitive match on the short names; null or unknown text throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static PrinterModel MapValue(string value)
        {
            // A switch on const strings compares the whole text with ordinal equality, so case
            // matters and a null value matches no label. Two labels with the same text would not
            // compile, so every short name has to stay unique.
            switch (value)
            {
                // MapValue("TSP800") returns PrinterModel.TSP800, but "tsp800" or "TSP800 " with a
                // trailing space reaches the throw.
                case TSP800:
                    return PrinterModel.TSP800;
                case TSP800II:
                    return PrinterModel.TSP800II;
                case FVP10:
                    return PrinterModel.FVP10;
                // The label text is "TSP654", so a caller passing the member name "TSP650_Cutter"
                // gets an exception and not this model.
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
                case FT90Series:
                    return PrinterModel.FT90Series;
                case FT90Series2:
                    return PrinterModel.FT90Series2;
                case BA710:
                    return PrinterModel.BA710;
                case RP80:
                    return PrinterModel.RP80;
                case RP80F:
                    return PrinterModel.RP80F;
                case BA410FWLN:
                    return PrinterModel.BA410FWLN;
                case BA410F:
                    return PrinterModel.BA410F;
                case RP58F:
                    return PrinterModel.RP58F;
                case RP80MDEF:
                    return PrinterModel.RP80MDEF;
                case RP58MDEF:
                    return PrinterModel.RP58MDEF;
                case RP80FWLN:
                    return PrinterModel.RP80FWLN;
                case BA410:
                    return PrinterModel.BA410;
                case RP58FWLN:
                    return PrinterModel.RP58FWLN;
                case RP58:
                    return PrinterModel.RP58;
                case RP58F2:
                    return PrinterModel.RP58F2;
                case FVP30:
                    return PrinterModel.FVP30;
                case FVP31:
                    return PrinterModel.FVP31;
                case RP80Mattel:
                    return PrinterModel.RP80Mattel;
                case RP58Mattel:
                    return PrinterModel.RP58Mattel;
                case B3SM:
                    return PrinterModel.B3SM;
                case TSP650:
                    return PrinterModel.TSP650;
                case TSP650II:
                    return PrinterModel.TSP650II;
                case SP522:
                    return PrinterModel.SP522;
                case SP743:
                    return PrinterModel.SP743;
                case FT10_SP742:
                    return PrinterModel.FT10_SP742;
                case BSC10:
                    return PrinterModel.BSC10;
                case BSC10_Swiss:
                    return PrinterModel.BSC10_Swiss;
                case TUP500:
                    return PrinterModel.TUP500;
                case TUP900:
                    return PrinterModel.TUP900;
                case TM_U590:
                    return PrinterModel.TM_U590;
                case TM_U590P:
                    return PrinterModel.TM_U590P;
                case TM_U675:
                    return PrinterModel.TM_U675;
                case TM_U675P:
                    return PrinterModel.TM_U675P;
                case TM_H5000_s2:
                    return PrinterModel.TM_H5000_s2;
                case TM_H6000_s2:
                    return PrinterModel.TM_H6000_s2;
                case TM_P60:
                    return PrinterModel.TM_P60;
                case TM_P80:
                    return PrinterModel.TM_P80;
                case TM_P80_W:
                    return PrinterModel.TM_P80_W;
                case TM_P80II:
                    return PrinterModel.TM_P80II;
                case TM_P80II_W:
                    return PrinterModel.TM_P80II_W;
                case TM_T88II:
                    return PrinterModel.TM_T88II;
                case TM_T88II_LB:
                    return PrinterModel.TM_T88II_LB;
                case TM_T90:
                    return PrinterModel.TM_T90;
                case TM_T70:
                    return PrinterModel.TM_T70;
                case TM_T70_i:
                    return PrinterModel.TM_T70_i;
                case SP711:
                    return PrinterModel.SP711;
                case SP746:
                    return PrinterModel.SP746;
                case GM:
                    return PrinterModel.GM;
                case SK1:
                    return PrinterModel.SK1;
                case Ingenico_iCT220:
                    return PrinterModel.Ingenico_iCT220;
                case Ingenico_iPP320:
                    return PrinterModel.Ingenico_iPP320;
                case TSP300:
                    return PrinterModel.TSP300;
                case TSP300II:
                    return PrinterModel.TSP300II;
                case TUP542B:
                    return PrinterModel.TUP542B;
                case TUP992B:
                    return PrinterModel.TUP992B;
            }
            // Null, empty and unmatched text all end here with the same exception.
            throw new ArgumentOutOfRangeException("value");
        }

        /// <summary>
        /// Inverse of MapDriver(PrinterModel); the driver name must match exactly. The exception
        /// names "driver", not the parameter.
        /// </summary>
        public static PrinterModel MapDriver(string value)
        {
            // Labels are the _Driver constants, except that J2_101 uses its model constant. Many
            // later models have driver texts equal to their short names, so MapDriver("RP80") and
            // MapValue("RP80") both return PrinterModel.RP80.
            switch (value)
            {
                // The TSP800 and TSP800II driver texts both start with the same family prefix, but
                // each is a whole-string label, so each returns only its own model.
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
                case FT90Series_Driver:
                    return PrinterModel.FT90Series;
                case FT90Series2_Driver:
                    return PrinterModel.FT90Series2;
                case BA710_Driver:
                    return PrinterModel.BA710;
                case RP80_Driver:
                    return PrinterModel.RP80;
                case RP80F_Driver:
                    return PrinterModel.RP80F;
                case BA410FWLN_Driver:
                    return PrinterModel.BA410FWLN;
                case BA410F_Driver:
                    return PrinterModel.BA410F;
                case RP58F_Driver:
                    return PrinterModel.RP58F;
                case RP80MDEF_Driver:
                    return PrinterModel.RP80MDEF;
                case RP58MDEF_Driver:
                    return PrinterModel.RP58MDEF;
                case RP80FWLN_Driver:
                    return PrinterModel.RP80FWLN;
                case BA410_Driver:
                    return PrinterModel.BA410;
                case RP58FWLN_Driver:
                    return PrinterModel.RP58FWLN;
                case RP58_Driver:
                    return PrinterModel.RP58;
                case RP58F2_Driver:
                    return PrinterModel.RP58F2;
                case FVP30_Driver:
                    return PrinterModel.FVP30;
                case FVP31_Driver:
                    return PrinterModel.FVP31;
                case RP80Mattel_Driver:
                    return PrinterModel.RP80Mattel;
                case RP58Mattel_Driver:
                    return PrinterModel.RP58Mattel;
                case B3SM_Driver:
                    return PrinterModel.B3SM;
                // The text "TSP650" matches only this label. The TSP650 cutter and tear bar
                // drivers have longer texts with a bracketed model code, so they go to
                // TSP650_Cutter and TSP650_TearBar.
                case TSP650_Driver:
                    return PrinterModel.TSP650;
                case TSP650II_Driver:
                    return PrinterModel.TSP650II;
                case SP522_Driver:
                    return PrinterModel.SP522;
                case SP743_Driver:
                    return PrinterModel.SP743;
                case FT10_SP742_Driver:
                    return PrinterModel.FT10_SP742;
                case BSC10_Driver:
                    return PrinterModel.BSC10;
                case BSC10_Swiss_Driver:
                    return PrinterModel.BSC10_Swiss;
                case TUP500_Driver:
                    return PrinterModel.TUP500;
                case TUP900_Driver:
                    return PrinterModel.TUP900;
                case TM_U590_Driver:
                    return PrinterModel.TM_U590;
                case TM_U590P_Driver:
                    return PrinterModel.TM_U590P;
                case TM_U675_Driver:
                    return PrinterModel.TM_U675;
                case TM_U675P_Driver:
                    return PrinterModel.TM_U675P;
                case TM_H5000_s2_Driver:
                    return PrinterModel.TM_H5000_s2;
                case TM_H6000_s2_Driver:
                    return PrinterModel.TM_H6000_s2;
                case TM_P60_Driver:
                    return PrinterModel.TM_P60;
                case TM_P80_Driver:
                    return PrinterModel.TM_P80;
                case TM_P80_W_Driver:
                    return PrinterModel.TM_P80_W;
                case TM_P80II_Driver:
                    return PrinterModel.TM_P80II;
                case TM_P80II_W_Driver:
                    return PrinterModel.TM_P80II_W;
                case TM_T88II_Driver:
                    return PrinterModel.TM_T88II;
                case TM_T88II_LB_Driver:
                    return PrinterModel.TM_T88II_LB;
                case TM_T90_Driver:
                    return PrinterModel.TM_T90;
                case TM_T70_Driver:
                    return PrinterModel.TM_T70;
                case TM_T70_i_Driver:
                    return PrinterModel.TM_T70_i;
                case SP711_Driver:
                    return PrinterModel.SP711;
                case SP746_Driver:
                    return PrinterModel.SP746;
                case GM_Driver:
                    return PrinterModel.GM;
                case SK1_Driver:
                    return PrinterModel.SK1;
                case Ingenico_iCT220_Driver:
                    return PrinterModel.Ingenico_iCT220;
                case Ingenico_iPP320_Driver:
                    return PrinterModel.Ingenico_iPP320;
                case TSP300_Driver:
                    return PrinterModel.TSP300;
                case TSP300II_Driver:
                    return PrinterModel.TSP300II;
                case TUP542B_Driver:
                    return PrinterModel.TUP542B;
                case TUP992B_Driver:
                    return PrinterModel.TUP992B;
            }
            // Null or unknown driver text ends here.
            throw new ArgumentOutOfRangeException("driver");
        }

        /// <summary>
        /// Inverse of MapDriver(string). For each listed model, the returned text maps back to the
        /// same model, J2_101 included.
        /// </summary>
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
                // Returns the model constant, which has the same text as the driver name, just as
                // the Drivers array does for this model.
                case PrinterModel.J2_101:
                    return J2_101;
                case PrinterModel.BSC10BR:
                    return BSC10BR_Driver;
                case PrinterModel.FT90Series:
                    return FT90Series_Driver;
                case PrinterModel.FT90Series2:
                    return FT90Series2_Driver;
                case PrinterModel.BA710:
                    return BA710_Driver;
                case PrinterModel.RP80:
                    return RP80_Driver;
                case PrinterModel.RP80F:
                    return RP80F_Driver;
                case PrinterModel.BA410FWLN:
                    return BA410FWLN_Driver;
                case PrinterModel.BA410F:
                    return BA410F_Driver;
                case PrinterModel.RP58F:
                    return RP58F_Driver;
                case PrinterModel.RP80MDEF:
                    return RP80MDEF_Driver;
                case PrinterModel.RP58MDEF:
                    return RP58MDEF_Driver;
                case PrinterModel.RP80FWLN:
                    return RP80FWLN_Driver;
                case PrinterModel.BA410:
                    return BA410_Driver;
                case PrinterModel.RP58FWLN:
                    return RP58FWLN_Driver;
                case PrinterModel.RP58:
                    return RP58_Driver;
                case PrinterModel.RP58F2:
                    return RP58F2_Driver;
                case PrinterModel.FVP30:
                    return FVP30_Driver;
                case PrinterModel.FVP31:
                    return FVP31_Driver;
                case PrinterModel.RP80Mattel:
                    return RP80Mattel_Driver;
                case PrinterModel.RP58Mattel:
                    return RP58Mattel_Driver;
                case PrinterModel.B3SM:
                    return B3SM_Driver;
                case PrinterModel.TSP650:
                    return TSP650_Driver;
                case PrinterModel.TSP650II:
                    return TSP650II_Driver;
                case PrinterModel.SP522:
                    return SP522_Driver;
                case PrinterModel.SP743:
                    return SP743_Driver;
                case PrinterModel.FT10_SP742:
                    return FT10_SP742_Driver;
                case PrinterModel.BSC10:
                    return BSC10_Driver;
                case PrinterModel.BSC10_Swiss:
                    return BSC10_Swiss_Driver;
                case PrinterModel.TUP500:
                    return TUP500_Driver;
                case PrinterModel.TUP900:
                    return TUP900_Driver;
                case PrinterModel.TM_U590:
                    return TM_U590_Driver;
                case PrinterModel.TM_U590P:
                    return TM_U590P_Driver;
                case PrinterModel.TM_U675:
                    return TM_U675_Driver;
                case PrinterModel.TM_U675P:
                    return TM_U675P_Driver;
                case PrinterModel.TM_H5000_s2:
                    return TM_H5000_s2_Driver;
                case PrinterModel.TM_H6000_s2:
                    return TM_H6000_s2_Driver;
                case PrinterModel.TM_P60:
                    return TM_P60_Driver;
                case PrinterModel.TM_P80:
                    return TM_P80_Driver;
                case PrinterModel.TM_P80_W:
                    return TM_P80_W_Driver;
                case PrinterModel.TM_P80II:
                    return TM_P80II_Driver;
                case PrinterModel.TM_P80II_W:
                    return TM_P80II_W_Driver;
                case PrinterModel.TM_T88II:
                    return TM_T88II_Driver;
                case PrinterModel.TM_T88II_LB:
                    return TM_T88II_LB_Driver;
                case PrinterModel.TM_T90:
                    return TM_T90_Driver;
                case PrinterModel.TM_T70:
                    return TM_T70_Driver;
                case PrinterModel.TM_T70_i:
                    return TM_T70_i_Driver;
                case PrinterModel.SP711:
                    return SP711_Driver;
                case PrinterModel.SP746:
                    return SP746_Driver;
                case PrinterModel.GM:
                    return GM_Driver;
                case PrinterModel.SK1:
                    return SK1_Driver;
                case PrinterModel.Ingenico_iCT220:
                    return Ingenico_iCT220_Driver;
                case PrinterModel.Ingenico_iPP320:
                    return Ingenico_iPP320_Driver;
                case PrinterModel.TSP300:
                    return TSP300_Driver;
                case PrinterModel.TSP300II:
                    return TSP300II_Driver;
                case PrinterModel.TUP542B:
                    return TUP542B_Driver;
                case PrinterModel.TUP992B:
                    return TUP992B_Driver;
            }
            // The exception names "driver", although this method's parameter is value.
            throw new ArgumentOutOfRangeException("driver");
        }

        /// <summary>
        /// Returns the LPTENUM and USBPRINT Plug-and-Play ids this model can show up as. Several
        /// models list a parallel and a USB form of the same id, and some list USB only.
        /// </summary>
        public static string[] GetPnPIds(PrinterModel printerModel)
        {
            // Unlike GetDeviceIds, this switch has no group of later models returning an empty
            // array, so every model after BSC10BR reaches the throw.
            switch (printerModel)
            {
                // The doubled backslash is a C# escape, so each id holds a single backslash after
                // LPTENUM or USBPRINT. TSP800 is the only model with more LPTENUM ids (four) than
                // USBPRINT ids (two).
                case PrinterModel.TSP800:
                    return new string[] {     "LPTENUM\\StarTSP800_(STR-001)D5A1",
                                            "LPTENUM\\StarTSP800_(STR_R-00870B",
                                            "USBPRINT\\StarTSP800_(STR_R-U0D112",
                                            "LPTENUM\\StarTSP800_(STR_T-00E30B",
                                            "USBPRINT\\StarTSP800_(STR_T-U0B175",
                                            "LPTENUM\\StarTSP800_(STR_T-E072B4"
                    };
                // Three LPTENUM/USBPRINT pairs, one for each bracket tag STR_T, STRP and ESP.
                // These are the same three tags this model's GetDeviceIds entries use.
                case PrinterModel.TSP800II:
                    return new string[] {     "LPTENUM\\StarTSP847II_(STR_T-7989",
                                            "USBPRINT\\StarTSP847II_(STR_T-7989",
                                            "LPTENUM\\StarTSP847II_(STRP-00A10",
                                            "USBPRINT\\StarTSP847II_(STRP-00A10",
                                            "LPTENUM\\StarTSP847II_(ESP-0048D4",
                                            "USBPRINT\\StarTSP847II_(ESP-0048D4"
                    };
                // Only the STR_T pair is listed here, while GetDeviceIds lists STR_T, STRP and ESP
                // forms, so an FVP10 showing up under another tag has no Plug-and-Play id here.
                case PrinterModel.FVP10:
                    return new string[] {    "LPTENUM\\StarFVP10_(STR_T-00179ED",
                                             "USBPRINT\\StarFVP10_(STR_T-00179ED"
                    };
                // The ids use TSP743II, not the short name, matching the bracket in this model's
                // driver text.
                case PrinterModel.TSP700II:
                    return new string[] {    "LPTENUM\\StarTSP743II_(STR_T-4119",
                                             "USBPRINT\\StarTSP743II_(STR_T-4119"
                    };
                // Case order here differs from Values, with TSP700II placed before the TSP650
                // pair. Order has no effect, because each label is a distinct constant.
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
                // The SP models use a plain STR tag, as in (STR-001), rather than the STR_T form
                // the TSP and TUP entries use, so a search on "STR_T" does not find them.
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
                // J2_101's ids have no bracketed tag and no shared prefix with the other entries
                // in this method.
                case PrinterModel.J2_101:
                    return new string[] {    "LPTENUM\\J2J2-101ED2C",
                                             "USBPRINT\\J2J2-101ED2C"
                    };
                // Only the ESP form is listed, matching this model's single device id.
                case PrinterModel.BSC10BR:
                    return new string[] {    "LPTENUM\\StarBSC10BR_(ESP-001F0FB",
                                             "USBPRINT\\StarBSC10BR_(ESP-001F0FB"
                    };
            }
            // Reached for every model after BSC10BR, and for values outside the enum.
            throw new ArgumentOutOfRangeException("printerModel");
        }

        /// <summary>
        /// Returns the names a printer of this model can report as its device id: the model name
        /// plus the emulation in brackets. TSP800 has the most variants.
        /// </summary>
        public static string[] GetDeviceIds(PrinterModel printerModel)
        {
            // The first 18 models have device ids, and the rest share one empty-array return. A
            // caller matching a reported device id against a later model finds nothing rather than
            // catching an exception.
            switch (printerModel)
            {
                // Two entries carry an ops_ prefix, and several differ only in the part after the
                // tag, such as "TSP800 (STR_T-001)" and "TSP800 (STR_T-U001)". So a match has to
                // use the whole string.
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
                // The model part is TSP847II, not the short name, so a device id cannot be turned
                // into a model with MapValue(string). Scanning these arrays is the way back.
                case PrinterModel.TSP800II:
                    return new string[] {  
                                            "TSP847II (STR_T-001)",
                                            "TSP847II (STRP-001)",
                                            "TSP847II (ESP-001)"
                    };
                // FVP10 reports under its own short name in all three tag forms, so its device ids
                // and MapValue text agree.
                case PrinterModel.FVP10:
                    return new string[] {  
                                            "FVP10 (STR_T-001)",
                                            "FVP10 (STRP-001)",
                                            "FVP10 (ESP-001)"
                    };
                // The entries use TSP743II, the same name found in this model's driver text and
                // Plug-and-Play ids.
                case PrinterModel.TSP700II:
                    return new string[] {  
                                            "TSP743II (STR_T-001)",
                                            "TSP743II (ESP-001)"
                    };
                // Here the device id name, TSP654, is the same as the short name, so MapValue and
                // device id text agree for this model.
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
                // The STR_T entry ends in -U001 while the ESP entry ends in -001; both texts have
                // to be matched as given.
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
                // "SP542 (STR-001)" belongs to this model alone, so only the ESP entry can lead to
                // either this model or TUP542.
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
                // The SP700 entries follow the SP500 pattern: the short name with an STR form and
                // an ESP form.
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
                // Stacked case labels share the single return below. A model added to the enum
                // needs a label here, or the call reaches the throw instead of returning an empty
                // array.
                case PrinterModel.FT90Series:
                case PrinterModel.FT90Series2:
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
                case PrinterModel.TSP650:
                case PrinterModel.TSP650II:
                case PrinterModel.SP522:
                case PrinterModel.SP743:
                case PrinterModel.FT10_SP742:
                case PrinterModel.BSC10:
                case PrinterModel.BSC10_Swiss:
                case PrinterModel.TUP500:
                case PrinterModel.TUP900:
                case PrinterModel.TM_U590:
                case PrinterModel.TM_U590P:
                case PrinterModel.TM_U675:
                case PrinterModel.TM_U675P:
                case PrinterModel.TM_H5000_s2:
                case PrinterModel.TM_H6000_s2:
                case PrinterModel.TM_P60:
                case PrinterModel.TM_P80:
                case PrinterModel.TM_P80_W:
                case PrinterModel.TM_P80II:
                case PrinterModel.TM_P80II_W:
                case PrinterModel.TM_T88II:
                case PrinterModel.TM_T88II_LB:
                case PrinterModel.TM_T90:
                case PrinterModel.TM_T70:
                case PrinterModel.TM_T70_i:
                case PrinterModel.SP711:
                case PrinterModel.SP746:
                case PrinterModel.GM:
                case PrinterModel.SK1:
                case PrinterModel.Ingenico_iCT220:
                case PrinterModel.Ingenico_iPP320:
                case PrinterModel.TSP300:
                case PrinterModel.TSP300II:
                case PrinterModel.TUP542B:
                case PrinterModel.TUP992B:
                    // A new empty array is returned on each call, so a caller looping over it runs
                    // zero times.
                    return new string[] { };

            }
            // Reached only for values outside the enum members listed above.
            throw new ArgumentOutOfRangeException("printerModel");
        }

        /// <summary>
        /// Returns USB hardware ids of the form USB\VID_xxxx&amp;PID_yyyy. Every model shares the
        /// same id, so this id alone cannot tell models apart.
        /// </summary>
        public static string[] GetUSBVEN_VID_PID(PrinterModel printerModel)
        {
            // The doubled backslash is a C# escape, so each id holds one backslash after USB.
            // Models after BSC10BR return an empty array here instead of throwing.
            switch (printerModel)
            {
                case PrinterModel.TSP800:
                    // Each case builds its own array, so changing one result does not change what
                    // another call returns.
                    return new string[] { "USB\\VID_0519&PID_0002" };
                case PrinterModel.TSP800II:
                    return new string[] { "USB\\VID_0519&PID_0002" };
                // FVP10 lists two product ids and is the only model that does.
                case PrinterModel.FVP10:
                    // PID_000A is element 0, so a caller that reads only the first id gets it and
                    // not the id the other models share.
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
                // All later models share this empty-array return, so searching these results by id
                // can only ever find the first 18 models.
                case PrinterModel.FT90Series:
                case PrinterModel.FT90Series2:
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
                case PrinterModel.TSP650:
                case PrinterModel.TSP650II:
                case PrinterModel.SP522:
                case PrinterModel.SP743:
                case PrinterModel.FT10_SP742:
                case PrinterModel.BSC10:
                case PrinterModel.BSC10_Swiss:
                case PrinterModel.TUP500:
                case PrinterModel.TUP900:
                case PrinterModel.TM_U590:
                case PrinterModel.TM_U590P:
                case PrinterModel.TM_U675:
                case PrinterModel.TM_U675P:
                case PrinterModel.TM_H5000_s2:
                case PrinterModel.TM_H6000_s2:
                case PrinterModel.TM_P60:
                case PrinterModel.TM_P80:
                case PrinterModel.TM_P80_W:
                case PrinterModel.TM_P80II:
                case PrinterModel.TM_P80II_W:
                case PrinterModel.TM_T88II:
                case PrinterModel.TM_T88II_LB:
                case PrinterModel.TM_T90:
                case PrinterModel.TM_T70:
                case PrinterModel.TM_T70_i:
                case PrinterModel.SP711:
                case PrinterModel.SP746:
                case PrinterModel.GM:
                case PrinterModel.SK1:
                case PrinterModel.Ingenico_iCT220:
                case PrinterModel.Ingenico_iPP320:
                case PrinterModel.TSP300:
                case PrinterModel.TSP300II:
                case PrinterModel.TUP542B:
                case PrinterModel.TUP992B:
                    return new string[] { };
            }
            // Reached only for values outside the listed members.
            throw new ArgumentOutOfRangeException("printerModel");
        }

        /// <summary>
        /// True only for the SP500 and SP700 families. Unknown values throw instead of defaulting.
        /// </summary>
        public static bool IsDotMatrix(PrinterModel printerModel)
        {
            // Only 18 models have labels here, so a later model such as PrinterModel.RP80 throws.
            // A caller that walks Values has to stop after index 17 or catch the exception.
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
                // The SP500 and SP700 cases are the only ones returning true, and the cutter and
                // tear bar variants of each give the same answer.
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
            // Reached for every model after BSC10BR, and for values outside the enum.
            throw new ArgumentOutOfRangeException("printerModel");
        }

        /// <summary>
        /// With the class sealed and this constructor private, no code outside the class can create
        /// or derive an instance, so every member is reached through the type name.
        /// </summary>
        private PrinterModelEnumMapper()
        {
        }
    }
}
