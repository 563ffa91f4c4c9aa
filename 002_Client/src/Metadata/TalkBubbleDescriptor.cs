/*
 * Action descriptor that names a talk bubble by id, read from the reader before the layer; HasRef
 * is always false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class TalkBubbleDescriptor : ActionDescriptor, ILoadable
	{
		public TalkBubbleDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 134;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The id is read first and the layer second.
			this.talkBubbleID = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10703;
		}

		public int talkBubbleID;
	}
}
