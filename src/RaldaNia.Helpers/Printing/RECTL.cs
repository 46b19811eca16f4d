/*
 * Holds a rectangle as four signed 32-bit edges: left, top, right, bottom.
 */
namespace RaldaNia.Helpers.Printing {
    public struct RECTL {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
