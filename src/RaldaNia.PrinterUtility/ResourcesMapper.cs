using System.Drawing;
using RaldaNia.PrinterUtility.PrinterUtilityFn;

namespace RaldaNia.PrinterUtility
{
    /// <summary>
    /// Maps printer models to the pictures in the resources. Static only.
    /// </summary>
    internal sealed class ResourcesMapper
    {
        /// <summary>
        /// No model has a picture of its own yet, so every model gets the blank placeholder.
        /// </summary>
        public static Bitmap GetPrinterModelPicture(PrinterModel printerModel)
        {
            return Properties.Resources.Picture_PrinterModel_Placeholder;
        }

        private ResourcesMapper()
        {
        }
    }
}
