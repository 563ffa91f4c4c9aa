using System.IO;
using System.Text;

namespace Unique.IO
{
	/// <summary>
	/// Writes the layout that OctetsReader reads back.
	/// </summary>
	public class OctetsWriter : BinaryWriter, IOctetsWriter
	{
		public OctetsWriter(Stream stream, OctetsMode mode)
			: base(stream, Encoding.UTF8)
		{
		}
	}
}
