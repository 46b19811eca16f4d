/*
 * Holds a point as two signed 32-bit coordinates, x then y.
 */
namespace RaldaNia.Helpers.Printing {
    public struct POINTL {
        public int x;
        public int y;
    }
}
