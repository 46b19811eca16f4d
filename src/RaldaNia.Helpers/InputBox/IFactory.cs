/*
 * Declares a factory that creates an input box provider.
 */
namespace RaldaNia.Helpers.InputBox
{
	public interface IFactory
	{
		IInputBoxProvider New_InputBoxProvider();
	}
}
