/*
 * Abstracts reading a whole source into a single byte array.
 */
namespace RaldaNia.Helpers.ByteReader
{
	public interface IByteReader
	{

		byte[] ReadToEnd();

	}
}
