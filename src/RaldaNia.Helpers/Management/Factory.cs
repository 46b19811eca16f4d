/*
 * Singleton factory, reached through the static field I, that creates IManagementObject instances
 * from a select statement.
 */
namespace RaldaNia.Helpers.Management
{
    public class Factory : IFactory
    {
        static public IFactory I = new Factory();

        private Factory()
        {
        }

        IManagementObject IFactory.New_ManagementObject(string selectStatement)
        {
            return new ManagementObject(selectStatement);
        }
    }
}
