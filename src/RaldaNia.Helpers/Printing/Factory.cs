/*
 * Hands out printing toolboxes through the shared instance I; each New_WindowsPrintingToolbox call
 * builds a new WindowsPrintingToolbox.
 */
namespace RaldaNia.Helpers.Printing
{
    public class Factory : IFactory
    {
        public static IFactory I = new Factory();
        private Factory() { }

        #region IFactory Members

        IWindowsPrintingToolbox IFactory.New_WindowsPrintingToolbox()
        {
            return new WindowsPrintingToolbox();
        }

        #endregion
    }
}
