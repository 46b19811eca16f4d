/*
 * Provides an NMock2 action that, when a mocked call is invoked, copies a preset array into one of
 * the call's array parameters, so tests can simulate a method that fills a caller's buffer.
 */
using System;
using System.IO;

using NMock2;
using NMock2.Monitoring;

namespace RaldaNia.Helpers.Testing
{
    /// <summary>
    /// Mock action that copies an array into a parameter of the invocation.
    /// </summary>
    public class ArrayWriterAction : IAction
    {
        int parameterIndex;
        Array array;

        public ArrayWriterAction(int _parameterIndex, Array _array)
        {
            parameterIndex = _parameterIndex;
            array = _array;
        }

        #region IInvokable Members

        void IInvokable.Invoke(Invocation invocation)
        {
            // Copies array.Length elements from the start; the parameter at parameterIndex must be
            // an array at least that long, or Array.Copy throws.
            Array.Copy(array, (Array)invocation.Parameters[parameterIndex], array.Length);
        }

        #endregion

        #region ISelfDescribing Members

        void ISelfDescribing.DescribeTo(TextWriter writer)
        {
            writer.Write("ArrayWriterAction");
        }

        #endregion
    }
}
