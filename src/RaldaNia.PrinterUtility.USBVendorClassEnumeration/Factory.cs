/*
 * Hands out enumerators through the single shared instance I; the private constructor and explicit
 * method force calls through IFactory.
 */
namespace RaldaNia.PrinterUtility.USBVendorClassEnumeration
{
    public class Factory : IFactory
    {
        private Factory() { }

        IUSBVendorClassEnumerator IFactory.New_USBVendorClassEnumerator()
        {
            return new USBVendorClassEnumerator();
        }

        public static IFactory I = new Factory();
    }

    public interface IFactory
    {
        IUSBVendorClassEnumerator New_USBVendorClassEnumerator();
    }
}
