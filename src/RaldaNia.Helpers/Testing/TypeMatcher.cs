/*
 * Provides an NMock2 matcher that accepts any object assignable to one type and remembers the last
 * value it was asked to test, so tests can fetch the argument a mock received.
 */
using System;
using System.IO;

using NMock2;

namespace RaldaNia.Helpers.Testing
{
    /// <summary>
    /// Matcher that checks if an object matches a given type.
    /// </summary>
    public class TypeMatcher : Matcher
    {
        object o;
        Type typeToMatch;

        public static Matcher IsInstanceOfType(Type typeToMatch)
        {
            return new TypeMatcher(typeToMatch);
        }

        private TypeMatcher(Type _typeToMatch)
        {
            typeToMatch = _typeToMatch;
        }

        public override void DescribeTo(TextWriter writer)
        {
            writer.Write("kind of " + typeToMatch);
        }

        public override bool Matches(object o)
        {
            // Stored before the check, so Object holds the latest argument tested, even one that
            // did not match; it is null until Matches is first called.
            this.o = o;
            return typeToMatch.IsInstanceOfType(o);
        }

        public object Object
        {
            get 
            { 
                return o; 
            }
        }
    }
}
