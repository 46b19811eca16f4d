/*
 * Native parity codes, numbered 0 to 4 for none, odd, even, mark and space.
 */
namespace RaldaNia.Helpers.Printing
{
    public class NativeParityConstants
    {
        public const int EVENPARITY = 2;
        public const int MARKPARITY = 3;
        public const int NOPARITY = 0;
        public const int ODDPARITY = 1;
        public const int SPACEPARITY = 4;
    }
}
