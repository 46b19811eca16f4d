/*
 * Hands out event loggers through the shared instance I; the private constructor blocks other
 * instances, and each request returns a new EventLogger.
 */
#region Using Directives

using System.Diagnostics;

#endregion

namespace RaldaNia.Helpers.EventLog
{
    public class Factory : IFactory
    {
        public static IFactory I = new Factory();
        private Factory() { }

        #region IFactory Members

        IEventLogger IFactory.New_EventLogger()
        {
            return new EventLogger();
        }

        #endregion
    }
}
