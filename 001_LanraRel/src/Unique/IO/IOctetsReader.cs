using UnityEngine;

namespace Unique.IO
{
	/// <summary>
	/// Field-by-field reader that the metadata Load methods consume; see OctetsReader for the
	/// byte layout.
	/// </summary>
	public interface IOctetsReader
	{
		bool ReadBoolean();
		byte ReadByte();
		ushort ReadUInt16();
		int ReadInt32();
		long ReadInt64();
		float ReadSingle();
		string ReadString();
		Vector2 ReadVector2();
		Vector3 ReadVector3();
		Vector4 ReadVector4();
		Color ReadColor();
	}
}
