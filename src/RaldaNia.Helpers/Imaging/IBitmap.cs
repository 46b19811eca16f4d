/*
 * Wraps a System.Drawing bitmap with its size, proportional resizing by width, and two ways of
 * turning it black and white, each returning an IBitmap.
 */
using System.Drawing;

namespace RaldaNia.Helpers.Imaging
{
    public interface IBitmap {

        global::System.Drawing.Bitmap Bitmap { get; }

        Size Size { get; }

        IBitmap Resize(int newWidth);

        IBitmap DoFloydSteinbergDithering(float intensity);

        IBitmap DoStraightToMonochromeDithering(float intensity);
    }
}
