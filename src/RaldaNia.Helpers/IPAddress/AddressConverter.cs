using System;
using System.Net;
using System.Net.NetworkInformation;

namespace RaldaNia.Helpers.IPAddress
{
    /// <summary>
    /// Static helpers that convert IP and physical addresses to and from text; the private
    /// constructor keeps it from being instantiated.
    /// </summary>
    public sealed class AddressConverter
    {

        private AddressConverter() { }

        /// <summary>
		/// Converts an IP address to a string.
		/// </summary>
		/// <param name="ipAddress">The IP address.</param>
		/// <returns>The string representation of the parameter value.</returns>
		public static string StringifyIPAddress(global::System.Net.IPAddress ipAddress)
		{
            return ipAddress.ToString();
		}


		/// <summary>
		/// Parses a dotted string representation of an IP address.
		/// </summary>
		/// <param name="stringyIPAddress">The string representation of the IP address.</param>
		/// <returns>The parsed value.</returns>
		public static global::System.Net.IPAddress ParseIPAddress(string stringyIPAddress)
		{
			// Expects exactly four dot-separated decimal parts; fewer throw
			// IndexOutOfRangeException, extra parts are ignored, and any part above 255 makes
			// byte.Parse throw OverflowException.
			string[] bytes = stringyIPAddress.Split('.');
            byte[] bytesOfIPAddress = new byte[] {
                byte.Parse(bytes[0]),
                byte.Parse(bytes[1]),
                byte.Parse(bytes[2]),
                byte.Parse(bytes[3])
            };
			return new global::System.Net.IPAddress(bytesOfIPAddress);
		}


		/// <summary>
		/// Converts a phsyical address to a string.
		/// </summary>
		/// <param name="physicalAddress">The physical address.</param>
		/// <returns>The string representation of the physical address.</returns>
		public static string StringifyPhysicalAddress(PhysicalAddress physicalAddress)
		{
			// Only the first six bytes are formatted, so an address shorter than six bytes throws
			// and a longer one is cut off, e.g. 00-1A-2B-3C-4D-5E.
			byte[] bytes = physicalAddress.GetAddressBytes();
			return bytes[0].ToString("X2")
												+ "-" + bytes[1].ToString("X2")
												+ "-" + bytes[2].ToString("X2")
												+ "-" + bytes[3].ToString("X2")
												+ "-" + bytes[4].ToString("X2")
												+ "-" + bytes[5].ToString("X2");
		}


		/// <summary>
		/// Parses a string to a physical address.
		/// </summary>
		/// <param name="stringyPhysicalAddress">The string parameter.</param>
		/// <returns>The physical address.</returns>
		public static PhysicalAddress ParsePhysicalAddress(string stringyPhysicalAddress)
		{
			// The inverse of StringifyPhysicalAddress: six hyphen-separated hex pairs, with any
			// parts past the sixth ignored.
			string[] strings = stringyPhysicalAddress.Split('-');
            byte[] bytes = new byte[] { 
                byte.Parse(strings[0], System.Globalization.NumberStyles.HexNumber),
			    byte.Parse(strings[1], System.Globalization.NumberStyles.HexNumber), 
			    byte.Parse(strings[2], System.Globalization.NumberStyles.HexNumber),
			    byte.Parse(strings[3], System.Globalization.NumberStyles.HexNumber),
			    byte.Parse(strings[4], System.Globalization.NumberStyles.HexNumber),
			    byte.Parse(strings[5], System.Globalization.NumberStyles.HexNumber)
            };
            return new PhysicalAddress(bytes);
		}

    }

}
