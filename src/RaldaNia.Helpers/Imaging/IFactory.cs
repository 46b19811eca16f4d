/*
 * Declares a factory for IBitmap, loaded from a file path or wrapping an existing bitmap.
 */
namespace RaldaNia.Helpers.Imaging
{

    public interface IFactory {

        IBitmap New_Bitmap(string path);

        IBitmap New_Bitmap(global::System.Drawing.Bitmap bitmap);
    }
}
