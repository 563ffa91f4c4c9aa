/*
 * Action descriptor that reads a destination camp id and a duration (default 1), followed by the
 * layer; HasRef is always false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class ChangeCampDescriptor : ActionDescriptor, ILoadable
	{
		public ChangeCampDescriptor()
		{
			this.duration = 1f;
		}

		public override int descType
		{
			get
			{
				return 94;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The order must match the writer: camp, then duration, then layer.
			this.destCamp = reader.ReadInt32();
			this.duration = reader.ReadSingle();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10085;
		}

		public int destCamp;

		public float duration;
	}
}
