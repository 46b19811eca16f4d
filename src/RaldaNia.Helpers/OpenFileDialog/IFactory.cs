/*
 * Declares a factory that creates an open-file dialog wrapper.
 */
namespace RaldaNia.Helpers.OpenFileDialog
{
    public interface IFactory
    {

        IOpenFileDialog New_OpenFileDialog();
    }
}
