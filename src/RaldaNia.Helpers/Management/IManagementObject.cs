/*
 * Contract for invoking a named method on a management object with input arguments.
 */
namespace RaldaNia.Helpers.Management
{
    public interface IManagementObject
    {

        object InvokeMethod(string methodName, object[] input);

    }
}
