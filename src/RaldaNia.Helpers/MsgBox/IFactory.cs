/*
 * Declares a factory that creates a message box provider.
 */
namespace RaldaNia.Helpers.MsgBox
{
    public interface IFactory
    {
        IMsgBoxProvider New_MsgBoxProvider();
    }
}
