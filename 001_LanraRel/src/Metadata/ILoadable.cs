using Unique.IO;

namespace Metadata
{
	/// <summary>
	/// A record that fills itself from a reader, field by field in the order it was written.
	/// </summary>
	public interface ILoadable
	{
		void Load(IOctetsReader reader);
	}
}
