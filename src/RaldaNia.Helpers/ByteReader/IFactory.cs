/*
 * Declares a factory that creates a byte reader for a given file path.
 */
namespace RaldaNia.Helpers.ByteReader
{

	public interface IFactory
	{

		IByteReader New_ByteReader(string filePath);

	}

}
