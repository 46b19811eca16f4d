using System;

namespace RaldaNia.Helpers.Management
{
    /// <summary>
    /// Provides access to management objects.
    /// </summary>
    class ManagementObject : IManagementObject
    {
        System.Management.ManagementObject systemManagementObject;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="selectStatement">The select statement to execute against the management object searcher.</param>
        public ManagementObject(String selectStatement)
        {
            // Only the first result of the query is kept; any later matches are ignored.
            System.Management.ManagementObjectSearcher q = new System.Management.ManagementObjectSearcher(selectStatement);
            // If the query returns nothing, systemManagementObject stays null and InvokeMethod
            // will fail on first use.
            foreach (System.Management.ManagementObject o in q.Get())
            {
                systemManagementObject = o;
                break;
            }
        }

        /// <summary>
        /// Invoke the specified management method.
        /// </summary>
        /// <param name="methodName">The method to invoke.</param>
        /// <param name="input">The parameters to pass to the method.</param>
        /// <returns>The method's return value.</returns>
        object IManagementObject.InvokeMethod(String methodName, Object[] input)
        {
            // Runs against whichever object the constructor's query returned first.
            return systemManagementObject.InvokeMethod(methodName, input);
        }
    }
}
