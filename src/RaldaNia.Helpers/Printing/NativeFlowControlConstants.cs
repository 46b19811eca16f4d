/*
 * Native flow-control settings, one for hardware handshaking and one for none.
 */
namespace RaldaNia.Helpers.Printing
{
    public class NativeFlowControlConstants
    {
        public const int HARDWARE = 8236;
        public const int NONE = 4112;
    }
}
