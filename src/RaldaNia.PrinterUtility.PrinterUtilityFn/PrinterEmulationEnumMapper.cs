/*
 * Converts the PrinterEmulation enum to and from display text held in resources, gives the
 * emulation family name used in a device id, and tells whether an emulation can be packed.
 * Text-to-enum lookup is strict and throws on unknown text, while enum-to-text and device-id
 * lookups fall back to ESC/POS.
 */
using System;

namespace RaldaNia.PrinterUtility.PrinterUtilityFn
{
    public sealed class PrinterEmulationEnumMapper
    {
        /// <summary>
        /// Text comes from resources; MapValue(string) compares against these exact strings, so
        /// only text taken from these fields or from Values maps back.
        /// </summary>
        public static string STARLINEMODE = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_Emulation_StatLineMode;
        public static string STARPAGEMODE = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_Emulation_StarPageMode;
        public static string ESCPOS = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_Emulation_ESCPOSMode;
        public static string IMINPRINTER = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_Emulation_IminPrinter;
        public static string ZEBRA = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_Emulation_Zebra;

        /// <summary>
        /// Both Star modes share "STAR", so the device id cannot tell line mode from page mode, and
        /// GetDeviceIdEmulation cannot be reversed.
        /// </summary>
        private static string STARLINEMODEONDEVICE = "STAR";
        private static string ESCPOSMODEONDEVICE = "ESC/POS";
        private static string STARPAGEMODEONDEVICE = "STAR";

        /// <summary>
        /// A fresh array is built on each read, so changes by callers do not reach the mapper.
        /// </summary>
        public static string[] Values
        {
            get
            {
                return new string[] { STARLINEMODE, STARPAGEMODE, ESCPOS, IMINPRINTER, ZEBRA };
            }
        }

        /// <summary>
        /// Any value outside the known members falls back to the ESC/POS text rather than
        /// throwing.
        /// </summary>
        public static string MapValue(PrinterEmulation value)
        {
            switch (value)
            {
                case PrinterEmulation.StarLineMode:
                    return STARLINEMODE;

                case PrinterEmulation.StarPageMode:
                    return STARPAGEMODE;

                case PrinterEmulation.ESCPOS:
                    return ESCPOS;

                case PrinterEmulation.IminPrinter:
                    return IMINPRINTER;

                case PrinterEmulation.Zebra:
                    return ZEBRA;
            }
            return ESCPOS;
        }

        /// <summary>
        /// Exact, case-sensitive match against the resource texts; any other string, including
        /// null, raises ArgumentException rather than falling back as InterfaceTypeEnumMapper does.
        /// </summary>
        public static PrinterEmulation MapValue(string value)
        {
            if (value == STARLINEMODE)
            {
                return PrinterEmulation.StarLineMode;
            }
            if (value == STARPAGEMODE)
            {
                return PrinterEmulation.StarPageMode;
            }
            if (value == ESCPOS)
            {
                return PrinterEmulation.ESCPOS;
            }
            if (value == IMINPRINTER)
            {
                return PrinterEmulation.IminPrinter;
            }
            if (value == ZEBRA)
            {
                return PrinterEmulation.Zebra;
            }

            throw new ArgumentException("value must be one of the constants exposed by PrinterEmulationEnumMapper");
        }

        public static string GetDeviceIdEmulation(PrinterEmulation value)
        {
            switch (value)
            {
                case PrinterEmulation.StarLineMode:
                    return STARLINEMODEONDEVICE;

                case PrinterEmulation.StarPageMode:
                    return STARPAGEMODEONDEVICE;

                case PrinterEmulation.ESCPOS:
                    return ESCPOSMODEONDEVICE;
            }
            // IminPrinter, Zebra and any value outside the enum all report "ESC/POS" through this
            // fallback.
            return ESCPOSMODEONDEVICE;
        }

        public static bool CanPack(PrinterEmulation emulation)
        {
            // False only for StarPageMode; every other member, and any value outside the enum,
            // returns true.
            return ! (emulation == PrinterEmulation.StarPageMode);
        }

        /// <summary>
        /// The private constructor keeps the class static-only.
        /// </summary>
        private PrinterEmulationEnumMapper()
        {
        }
    }
}
