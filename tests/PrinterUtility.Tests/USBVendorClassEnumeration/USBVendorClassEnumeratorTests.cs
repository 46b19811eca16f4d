/*
 * Checks that the USB vendor class enumerator returns only the ports whose device matches a
 * requested model. Each test gets a fresh list file of devices, one per line: hardware id, port,
 * then an optional device id string of semicolon-separated fields. The environment variable
 * RALDANIA_USB_DEVICES points the enumerator at that file, and Dispose restores both changed
 * variables.
 */
using System;
using System.IO;
using RaldaNia.PrinterUtility.USBVendorClassEnumeration;
using Xunit;

namespace PrinterUtility.Tests.USBVendorClassEnumeration
{
    public class USBVendorClassEnumeratorTests : IDisposable
    {
        const string HardwareId = "USB\\VID_0519&PID_0002";
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own list file.
        /// </summary>
        readonly string listPath = Path.GetTempFileName();
        /// <summary>
        /// The previous values are kept so Dispose can restore them; null restores an unset
        /// variable.
        /// </summary>
        readonly string previous = Environment.GetEnvironmentVariable("RALDANIA_USB_DEVICES");
        readonly string previousPath = Environment.GetEnvironmentVariable("PATH");

        public USBVendorClassEnumeratorTests()
        {
            // The lines mix matching and non-matching devices: two models under the same hardware
            // id, another vendor's id, an extra model field, and a line with no device id string.
            File.WriteAllLines(listPath, new[]
            {
                HardwareId + " COM3 USB\\VID_0519&PID_0002;PID_0002;MDL:TSP800;MFG:Star;CLS:PRINTER",
                HardwareId + " COM12 USB\\VID_0519&PID_0002;PID_0002;MDL:FVP10;MFG:Star;CLS:PRINTER",
                "USB\\VID_1234&PID_0001 COM5 USB\\VID_1234&PID_0001;PID_0001;MDL:Other;MFG:X;CLS:PRINTER",
                HardwareId + " COM7 USB\\VID_0519&PID_0002;PID_C418;MDL:TCP-L220;MFG:T;CMD:CBP;CLS:PRINTER",
                HardwareId + " COM9",
            });
            Environment.SetEnvironmentVariable("RALDANIA_USB_DEVICES", listPath);
            // Windows finds the tool beside the program; Mono looks for it on the PATH.
            Environment.SetEnvironmentVariable("PATH", AppDomain.CurrentDomain.BaseDirectory + Path.PathSeparator + previousPath);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("RALDANIA_USB_DEVICES", previous);
            Environment.SetEnvironmentVariable("PATH", previousPath);
            File.Delete(listPath);
        }

        [Fact]
        public void Enumerate_WithDeviceIds_KeepsOnlyMatchingModels()
        {
            var enumerator = Factory.I.New_USBVendorClassEnumerator();
            // Only the FVP10 line on COM12 matches. The TSP800 line shares the hardware id but not
            // the model.
            Assert.Equal(new[] { "COM12" }, enumerator.Enumerate(HardwareId, new[] { "FVP10" }));
            // A model missing from every line gives an empty result, not an error.
            Assert.Empty(enumerator.Enumerate(HardwareId, new[] { "TSP650" }));
            // The requested name joins the MDL value TCP-L220 with C418 from the line's PID_C418
            // field; only COM7 carries both.
            Assert.Equal(new[] { "COM7" }, enumerator.Enumerate(HardwareId, new[] { "TCP-L220C418" }));
        }
    }
}
