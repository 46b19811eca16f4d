using System;
using System.Collections.Generic;

namespace RaldaNia.Helpers.CommandBuilders
{
    /// <summary>
    /// Helpers for building Star command sequences.
    /// </summary>
    public static class StarCommandBuilder
    {
        /// <summary>
        /// Joins the parts, in order, into one command.
        /// </summary>
        public static byte[] Projection(List<byte[]> commandParts)
        {
            int length = 0;
            foreach (byte[] part in commandParts)
            {
                length += part.Length;
            }
            byte[] command = new byte[length];
            int offset = 0;
            foreach (byte[] part in commandParts)
            {
                Array.Copy(part, 0, command, offset, part.Length);
                offset += part.Length;
            }
            return command;
        }
    }
}
