/*
 * Pins down the NMock2 matchers and action from RaldaNia.Helpers.Testing: what each matches, what
 * it remembers and how it describes itself in NMock's messages. Describe collects a
 * self-description into a string so it can be compared.
 */
using System;
using System.IO;
using NMock2;
using NMock2.Monitoring;
using RaldaNia.Helpers.Testing;
using Xunit;

namespace PrinterUtility.Tests.Helpers
{
    public class NMockHelperTests
    {
        static string Describe(ISelfDescribing described)
        {
            StringWriter writer = new StringWriter();
            described.DescribeTo(writer);
            return writer.ToString();
        }

        [Theory]
        [InlineData("text", true)]
        [InlineData(5, false)]
        [InlineData(null, false)]
        public void TypeMatcher_MatchesInstancesAndKeepsTheLastArgument(object argument, bool matches)
        {
            Matcher matcher = TypeMatcher.IsInstanceOfType(typeof(string));

            Assert.Equal(matches, matcher.Matches(argument));
            // The matcher keeps every argument it was given, whether it matched or not, and null
            // as well.
            Assert.Same(argument, ((TypeMatcher)matcher).Object);
            Assert.Equal("kind of System.String", Describe(matcher));
        }

        /// <summary>
        /// Cases: the right types in order, the same types in reverse, an array that is too short,
        /// a null element, and a value that is not an array at all.
        /// </summary>
        public static TheoryData<object, bool> Sequences = new TheoryData<object, bool>
        {
            { new object[] { "a", 1 }, true },
            { new object[] { 1, "a" }, false },
            { new object[] { "a" }, false },
            { new object[] { "a", null }, false },
            { "a", false },
        };

        [Theory]
        [MemberData(nameof(Sequences))]
        public void SequentialTypeMatcher_MatchesEachElementInOrder(object argument, bool matches)
        {
            Matcher matcher = SequentialTypeMatcher.AreInstancesOfTypes(new[] { typeof(string), typeof(int) });

            Assert.Equal(matches, matcher.Matches(argument));
            Assert.Equal("kinds of System.String System.Int32", Describe(matcher));
        }

        [Fact]
        public void ArrayWriterAction_CopiesTheArrayIntoTheParameter()
        {
            byte[] buffer = new byte[4];
            // Index 1 selects the second argument of the invocation, the buffer. The three bytes
            // land at its start and the fourth byte stays 0.
            IAction action = new ArrayWriterAction(1, new byte[] { 7, 8, 9 });

            action.Invoke(new Invocation("handle", buffer));

            Assert.Equal(new byte[] { 7, 8, 9, 0 }, buffer);
            Assert.Equal("ArrayWriterAction", Describe(action));
        }
    }
}
