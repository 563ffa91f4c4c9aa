/*
 * Names a stage unit by its StageUnitMetadataType and id, read as a UInt16 type followed by an
 * Int32 id, with value equality over both fields.
 */
using Unique.IO;

namespace Metadata
{
	public sealed class ObjectMeta : ILoadable, IMetadata
	{
		public void Load(IOctetsReader reader)
		{
			this.metaType = (StageUnitMetadataType)reader.ReadUInt16();
			this.id = reader.ReadInt32();
		}

		public ushort GetMetadataType()
		{
			return 10437;
		}

		/// <summary>
		/// Clear sets Max and -1. A new instance instead starts with metaType 0 and id 0, since no
		/// constructor sets them.
		/// </summary>
		public void Clear()
		{
			this.metaType = StageUnitMetadataType.Max;
			this.id = -1;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ObjectMeta objectMeta = obj as ObjectMeta;
			return objectMeta != null && this.metaType == objectMeta.metaType && this.id == objectMeta.id;
		}

		public bool Equals(ObjectMeta p)
		{
			return p != null && this.metaType == p.metaType && this.id == p.id;
		}

		/// <summary>
		/// Mixes the fields in FNV-1 order with its 32-bit offset basis and prime, using wrapping
		/// arithmetic. Unlike ObjectData's XOR hash, swapping values between the fields changes the
		/// result.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = -2128831035;
			hash = (hash * 16777619 ^ this.metaType.GetHashCode());
			return hash * 16777619 ^ this.id.GetHashCode();
		}

		public string GetDebugString()
		{
			return string.Format("对象类型:{0}, id={1}", this.metaType, this.id);
		}

		public StageUnitMetadataType metaType;

		public int id;
	}
}
