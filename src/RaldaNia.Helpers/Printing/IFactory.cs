/*
 * Declares a factory that creates a Windows printing toolbox.
 */
namespace RaldaNia.Helpers.Printing {
    public interface IFactory {
        IWindowsPrintingToolbox New_WindowsPrintingToolbox();
    }
}
