/*
 * Action descriptor naming a pet bubble by id together with a float chances value, read from the
 * reader with the layer; HasRef is always false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class PetBubbleDescriptor : ActionDescriptor, ILoadable
	{
		public PetBubbleDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 141;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// Read order is id, chances, layer.
			this.petBubbleID = reader.ReadInt32();
			this.chances = reader.ReadSingle();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10482;
		}

		public int petBubbleID;

		public float chances;
	}
}
