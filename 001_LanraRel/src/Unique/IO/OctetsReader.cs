using System.IO;
using System.Text;
using UnityEngine;

namespace Unique.IO
{
	/// <summary>
	/// Reads the layout of BinaryReader: little-endian numbers, booleans as one byte, strings as a
	/// 7-bit encoded length and UTF-8 bytes. Vectors and colours are their float components in
	/// order (x, y, z, w / r, g, b, a).
	/// </summary>
	public class OctetsReader : BinaryReader, IOctetsReader
	{
		public OctetsReader(Stream stream)
			: this(stream, OctetsMode.LittleEndian)
		{
		}

		public OctetsReader(Stream stream, OctetsMode mode)
			: base(stream, Encoding.UTF8)
		{
		}

		public Vector2 ReadVector2()
		{
			float x = ReadSingle();
			return new Vector2(x, ReadSingle());
		}

		public Vector3 ReadVector3()
		{
			float x = ReadSingle();
			float y = ReadSingle();
			return new Vector3(x, y, ReadSingle());
		}

		public Vector4 ReadVector4()
		{
			float x = ReadSingle();
			float y = ReadSingle();
			float z = ReadSingle();
			return new Vector4(x, y, z, ReadSingle());
		}

		public Color ReadColor()
		{
			float r = ReadSingle();
			float g = ReadSingle();
			float b = ReadSingle();
			return new Color(r, g, b, ReadSingle());
		}
	}
}
