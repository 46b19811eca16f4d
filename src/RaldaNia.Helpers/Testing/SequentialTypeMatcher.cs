/*
 * Provides an NMock2 matcher that accepts an object array only when it has exactly as many
 * elements as typesToMatch and each element is an instance of the type at the same position.
 */
using System;
using System.IO;
using System.Text;

using NMock2;

namespace RaldaNia.Helpers.Testing
{
    /// <summary>
    /// A matcher that can determine if the inputs given are of certain types.
    /// </summary>
    public class SequentialTypeMatcher : Matcher
    {
        Type[] typesToMatch;

        public static Matcher AreInstancesOfTypes(Type[] typesToMatch)
        {
            return new SequentialTypeMatcher(typesToMatch);
        }

        private SequentialTypeMatcher(Type[] _typesToMatch)
        {
            typesToMatch = _typesToMatch;
        }

        public override void DescribeTo(TextWriter writer)
        {
            StringBuilder messWriter = new StringBuilder();
            // For types string and int this builds "kinds of System.String System.Int32".
            messWriter.Append("kinds of");
            foreach (Type t in typesToMatch)
            {
                messWriter.Append(" ");
                messWriter.Append(t);
            }
            writer.Write(messWriter);
        }

        public override bool Matches(object o)
        {
            object[] objectsToTest = o as object[];
            // Anything that is not an object[], including null, never matches.
            if (objectsToTest == null)
                return false;
            // A count mismatch fails at once, so an array of two objects never matches three
            // types.
            if (objectsToTest.Length != typesToMatch.Length)
                return false;

            for (int i = 0; i < typesToMatch.Length; i++)
            {
                // IsInstanceOfType returns false for a null element, so a null entry fails the
                // match.
                if (!typesToMatch[i].IsInstanceOfType(objectsToTest[i]))
                    return false;
            }
            return true;
        }
    }
}
