/*
 * One shared instance makes a new WindowControl on each call and gets managed windows by title
 * from ManagedWindow.GetWindow.
 */
namespace RaldaNia.Helpers.WindowControl
{
	public class Factory : IFactory
	{
		//SINGLETON
		public static IFactory I = new Factory();

		private Factory() {

		}

		#region IFactory Implementation
		IWindowControl IFactory.New_WindowControl()
		{
			return new WindowControl();
		}

		IManagedWindow IFactory.New_ManagedWindow(string title)
		{
			return ManagedWindow.GetWindow(title);
		}

		#endregion
	}
}
