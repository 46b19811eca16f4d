/*
 * One shared instance creates a new MSIToolBox object on each call.
 */
namespace RaldaNia.Helpers.MSITools
{
	public class Factory : IFactory
	{
		//SINGLETON
		public static IFactory I = new Factory();

		private Factory()
		{
		}

		#region IFactory Implementation
		IMSIToolBox IFactory.New_MSIToolbox()
		{
			return new MSIToolBox();
		}
		#endregion
	}
}
