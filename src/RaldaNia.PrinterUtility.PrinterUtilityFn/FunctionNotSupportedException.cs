/*
 * Declares an exception type derived from System.ApplicationException; its three constructors only
 * pass their arguments to the base class.
 */
namespace RaldaNia.PrinterUtility.PrinterUtilityFn
{
    public class FunctionNotSupportedException : System.ApplicationException
    {
        public FunctionNotSupportedException()
        {

        }

        public FunctionNotSupportedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException, so its own stack trace stays reachable
        /// when this one is caught.
        /// </summary>
        public FunctionNotSupportedException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
