/*
 * Singleton factory, reached through I, that returns a new IMsgBoxProvider on each call.
 */
namespace RaldaNia.Helpers.MsgBox
{
    public class Factory : IFactory
    {
        static public IFactory I = new Factory();

        private Factory()
        {
        }

        IMsgBoxProvider IFactory.New_MsgBoxProvider()
        {
            return new MsgBoxProvider();
        }
    }
}
