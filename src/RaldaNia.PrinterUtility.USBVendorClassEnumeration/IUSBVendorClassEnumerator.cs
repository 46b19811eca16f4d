/*
 * Contract for listing COM ports of a hardware ID, optionally filtered by model.
 */
namespace RaldaNia.PrinterUtility.USBVendorClassEnumeration
{
    public interface IUSBVendorClassEnumerator
    {
        string[] Enumerate(string hardwareId);
        string[] Enumerate(string hardwareId, string[] matchingDeviceIds);
    }
}
