/*
 * Wraps a parameterized start delegate in this namespace's Thread type and returns it as IThread
 * through one shared factory instance.
 */
using System.Threading;

namespace RaldaNia.Helpers.Threading
{
    public class Factory : IFactory
    {
        #region Singleton
        private Factory() { }
        public static IFactory I = new Factory();
        #endregion
        #region Implementation of IFactory
        IThread IFactory.New_Thread(ParameterizedThreadStart start) { return new Thread(start); }
        #endregion
    }
}
