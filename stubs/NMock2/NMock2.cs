// Stands in for the NMock2 mocking library (assembly NMock2), which no package registry serves:
// only the types and members that RaldaNia.Helpers.Testing (TypeMatcher, SequentialTypeMatcher,
// ArrayWriterAction) builds on.
using System.IO;
using NMock2.Monitoring;

namespace NMock2
{
    /// <summary>
    /// Something that can write a description of itself, for a failed expectation's message.
    /// </summary>
    public interface ISelfDescribing
    {
        void DescribeTo(TextWriter writer);
    }

    /// <summary>
    /// Decides whether an argument of a call on a mock fits an expectation.
    /// </summary>
    public abstract class Matcher : ISelfDescribing
    {
        public abstract bool Matches(object o);

        public abstract void DescribeTo(TextWriter writer);
    }

    /// <summary>
    /// What a mock does when an expected call arrives.
    /// </summary>
    public interface IAction : IInvokable, ISelfDescribing
    {
    }
}

namespace NMock2.Monitoring
{
    /// <summary>
    /// Receives a call made on a mock.
    /// </summary>
    public interface IInvokable
    {
        void Invoke(Invocation invocation);
    }

    /// <summary>
    /// One call made on a mock: its arguments, which an action may fill in (out or array
    /// parameters).
    /// </summary>
    public class Invocation
    {
        public readonly object[] Parameters;

        public Invocation(params object[] parameters)
        {
            Parameters = parameters;
        }
    }
}
