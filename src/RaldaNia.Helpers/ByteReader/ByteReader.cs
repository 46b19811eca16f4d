using System;
using System.IO;
using System.Collections.Generic;

namespace RaldaNia.Helpers.ByteReader
{
    /// <summary>
    /// Read bytes from binary files.
    /// </summary>
    class ByteReader : IByteReader
    {
        BinaryReader streamReader;

        /// <summary>
        /// Constructor - Requires the file name to read.
        /// </summary>
        /// <param name="fileName">The full name of the file to read the bytes of.</param>
        public ByteReader(String fileName)
        {
            // The file is opened here and stays open until ReadToEnd closes it.
            StreamReader file = new StreamReader(fileName);
            streamReader = new BinaryReader(file.BaseStream);
        }

        /// <summary>
        /// Read the bytes from the file.
        /// </summary>
        /// <returns>The bytes of the file.</returns>
        byte[] IByteReader.ReadToEnd()
        {
            List<byte> stuffRead = new List<byte>();
            try
            {
                // Reads Int32.MaxValue bytes at a time while more than that is left.
                while (streamReader.BaseStream.Length - streamReader.BaseStream.Position > Int32.MaxValue)
                {
                    // Read the entire file
                    stuffRead.AddRange(streamReader.ReadBytes(Int32.MaxValue));
                }
                // The rest, up to Int32.MaxValue bytes, is read in one call.
                stuffRead.AddRange(streamReader.ReadBytes((Int32)(streamReader.BaseStream.Length - streamReader.BaseStream.Position)));
            }
            finally
            {
                // Closes the file, also when reading fails, so ReadToEnd can be called only once
                // per ByteReader.
                streamReader.Close();
            }

            return stuffRead.ToArray();
        }
    }
}
