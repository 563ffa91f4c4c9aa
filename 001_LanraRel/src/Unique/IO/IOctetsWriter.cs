namespace Unique.IO
{
	/// <summary>
	/// The writing side of IOctetsReader, handed to the metadata Save methods.
	/// </summary>
	public interface IOctetsWriter
	{
	}
}
