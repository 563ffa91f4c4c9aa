/*
 * Action descriptor holding whether NPC attribute data is used and a movement speed, read from the
 * reader together with the layer; it holds no object references.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class BackToBirthPointDescriptor : ActionDescriptor, ILoadable
	{
		public BackToBirthPointDescriptor()
		{
			this.useNPCAttributeData = true;
		}

		public override int descType
		{
			get
			{
				return 69;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// Read order is flag, speed, layer. Load overwrites the constructor's default of true
			// with the stored flag.
			this.useNPCAttributeData = reader.ReadBoolean();
			this.speed = reader.ReadSingle();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10068;
		}

		public bool useNPCAttributeData;

		public float speed;
	}
}
