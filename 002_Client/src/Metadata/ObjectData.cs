/*
 * Identifies a stage object by an object type code and an id, read as two Int32 values. objectType
 * 0 with id -1 is the empty state, which the constructor and Clear produce.
 */
using Client.StageUnits;
using Unique.IO;

namespace Metadata
{
	public sealed class ObjectData : ILoadable, IMetadata
	{
		public ObjectData()
		{
			this.id = -1;
		}

		public void Load(IOctetsReader reader)
		{
			this.objectType = reader.ReadInt32();
			this.id = reader.ReadInt32();
		}

		public ushort GetMetadataType()
		{
			return 10436;
		}

		/// <summary>
		/// True only for the exact pair set by Clear; a freshly built instance also reports empty.
		/// </summary>
		public bool Empty()
		{
			return this.objectType == 0 && this.id == -1;
		}

		public void Clear()
		{
			this.objectType = 0;
			this.id = -1;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			ObjectData objectData = obj as ObjectData;
			return objectData != null && this.objectType == objectData.objectType && this.id == objectData.id;
		}

		public bool Equals(ObjectData p)
		{
			return p != null && this.objectType == p.objectType && this.id == p.id;
		}

		/// <summary>
		/// XOR of the two fields: equal objects hash alike, but swapped pairs such as (2,3) and
		/// (3,2) also collide.
		/// </summary>
		public override int GetHashCode()
		{
			return this.objectType.GetHashCode() ^ this.id.GetHashCode();
		}

		/// <summary>
		/// A null other leaves this instance unchanged.
		/// </summary>
		public void Assign(ObjectData other)
		{
			if (this == null || other == null)
			{
				return;
			}
			this.objectType = other.objectType;
			this.id = other.id;
		}

		public void Assign(int objectType, int id)
		{
			this.objectType = objectType;
			this.id = id;
		}

		/// <summary>
		/// ClientObjectType.ToString turns the type code into text for the debug line.
		/// </summary>
		public string GetDebugString()
		{
			return string.Format("对象:{0},id={1}", ClientObjectType.ToString(this.objectType), this.id);
		}

		public int objectType;

		public int id;
	}
}
