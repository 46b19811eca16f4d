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
            // If the query returns nothing, systemManagementObject stays null and InvokeMethod
            // says so.
            using (System.Management.ManagementObjectSearcher q = new System.Management.ManagementObjectSearcher(selectStatement))
            using (System.Management.ManagementObjectCollection results = q.Get())
            {
                foreach (System.Management.ManagementObject o in results)
                {
                    systemManagementObject = o;
                    break;
                }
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
            if (systemManagementObject == null) throw new InvalidOperationException("No management object matches the query.");
            return systemManagementObject.InvokeMethod(methodName, input);
        }
    }
}
