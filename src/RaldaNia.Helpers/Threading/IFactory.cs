/*
 * Creates a thread wrapper that runs the given parameterized start method.
 */
using System.Threading;

namespace RaldaNia.Helpers.Threading
{
    public interface IFactory
    {
        IThread New_Thread(ParameterizedThreadStart start);
    }
}
