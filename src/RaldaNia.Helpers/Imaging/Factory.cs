/*
 * Produces IBitmap objects, either loaded from a file path or built around an existing
 * System.Drawing.Bitmap, through one shared factory instance.
 */
namespace RaldaNia.Helpers.Imaging {
    public class Factory : IFactory {
        #region Singleton
        private Factory() { }
        public static IFactory I = new Factory();
        #endregion
        #region Implementation of IFactory
        IBitmap IFactory.New_Bitmap(string path) { return new Bitmap(path); }
        IBitmap IFactory.New_Bitmap(System.Drawing.Bitmap bitmap) { return new Bitmap(bitmap); }
        #endregion
    }
}
