/*
 * Declares a factory that creates a management object from a select statement.
 */
namespace RaldaNia.Helpers.Management
{
    public interface IFactory
    {
        IManagementObject New_ManagementObject(string selectStatement);
    }
}
