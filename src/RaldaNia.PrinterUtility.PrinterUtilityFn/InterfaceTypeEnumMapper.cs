/*
 * Translates the printer connection kind between the InterfaceType enum, fixed upper-case code
 * strings and display text read from resources, and infers the kind from an IOPort port name. All
 * members are static, and the two arrays list the five kinds in the same order, so an index into
 * one picks the matching entry in the other. Enum and string lookups that find no match settle on
 * WiFi instead of throwing, while the port-name reader settles on Ethernet.
 */
using System;

namespace RaldaNia.PrinterUtility.PrinterUtilityFn
{
    public sealed class InterfaceTypeEnumMapper
    {
        /// <summary>
        /// Display texts are read from the resource file once, when the class is first initialized;
        /// MapValue(string) also matches against them.
        /// </summary>
        public static string DISPLAY_SERIAL = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_InterfaceType_Serial;
        public static string DISPLAY_PARALLEL = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_InterfaceType_Parallel;
        public static string DISPLAY_USB = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_InterfaceType_USB;
        public static string DISPLAY_ETHERNET = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_InterfaceType_Ethernet;
        public static string DISPLAY_WIFI = RaldaNia.PrinterUtility.PrinterUtilityFn.Properties.Resources.String_InterfaceType_WiFi;

        /// <summary>
        /// Fixed codes that do not vary with culture, produced by MapValue(InterfaceType) and
        /// accepted back by MapValue(string).
        /// </summary>
        public static string SERIAL = "SERIAL";
        public static string PARALLEL = "PARALLEL";
        public static string USB = "USB";
        public static string ETHERNET = "ETHERNET";
        public static string WIFI = "WIFI";

        /// <summary>
        /// A new array is built on each read, so callers may change it without affecting the
        /// mapper; its order matches DisplayValues.
        /// </summary>
        public static string[] Values
        {
            get
            {
                return new string[] { SERIAL, PARALLEL, USB, ETHERNET, WIFI };
            }
        }

        public static string[] DisplayValues
        {
            get
            {
                return new string[] { DISPLAY_SERIAL, DISPLAY_PARALLEL, DISPLAY_USB, DISPLAY_ETHERNET, DISPLAY_WIFI };
            }
        }

        public static string MapDisplayValue(InterfaceType value)
        {
            switch (value)
            {
                case InterfaceType.Serial:
                    return DISPLAY_SERIAL;
                case InterfaceType.Parallel:
                    return DISPLAY_PARALLEL;
                case InterfaceType.USB:
                    return DISPLAY_USB;
                case InterfaceType.Ethernet:
                    return DISPLAY_ETHERNET;
                case InterfaceType.WiFi:
                    return DISPLAY_WIFI;
            }
            // Reached only by a cast integer outside the five named members, which then displays
            // as WiFi.
            return DISPLAY_WIFI;
        }

        public static string MapValue(InterfaceType value)
        {
            switch (value)
            {
                case InterfaceType.Serial:
                    return SERIAL;
                case InterfaceType.Parallel:
                    return PARALLEL;
                case InterfaceType.USB:
                    return USB;
                case InterfaceType.Ethernet:
                    return ETHERNET;
                case InterfaceType.WiFi:
                    return WIFI;
            }
            return WIFI;
        }

        /// <summary>
        /// Accepts either a code or the display text, so a stored code and a choice taken from
        /// DisplayValues both map back. Comparison is exact and case-sensitive, so "usb", null or
        /// any unknown text yields WiFi.
        /// </summary>
        public static InterfaceType MapValue(string value)
        {
            if (value == SERIAL || value == DISPLAY_SERIAL)
            {
                return InterfaceType.Serial;
            }
            if (value == PARALLEL || value == DISPLAY_PARALLEL)
            {
                return InterfaceType.Parallel;
            }
            if (value == USB || value == DISPLAY_USB)
            {
                return InterfaceType.USB;
            }
            if (value == ETHERNET || value == DISPLAY_ETHERNET)
            {
                return InterfaceType.Ethernet;
            }
            return InterfaceType.WiFi;
        }

        /// <summary>
        /// Return InterfaceType value for PortName.
        /// PortName valuse is the string parameter of IOPort function of Star Socket-API or OPOS-IOPort.
        /// Example) "USB", "LPT1", "COM1", "TCP:192.168.1.1"
        /// </summary>
        /// <param name="value">PortName string</param>
        /// <returns></returns>
        public static InterfaceType IOPortNameInterpreter(string value)
        {
            if (value.Substring(0, 3).ToUpper() == "COM")
            {
                return InterfaceType.Serial;
            }
            if (value.Substring(0, 3).ToUpper() == "LPT")
            {
                return InterfaceType.Parallel;
            }
            if (value.Substring(0, 3).ToUpper() == "USB")
            {
                return InterfaceType.USB; 
            }
            return InterfaceType.Ethernet;
        }

        /// <summary>
        /// The private constructor keeps the class static-only.
        /// </summary>
        private InterfaceTypeEnumMapper()
        {
        }
    }
}
