/*
 * Action descriptor holding a single isPause flag, read from the reader before the layer; it
 * references no stage objects.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class PauseStageTimerDescriptor : ActionDescriptor, ILoadable
	{
		public PauseStageTimerDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 102;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// isPause has no constructor default, so it is false until Load assigns it.
			this.isPause = reader.ReadBoolean();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10481;
		}

		public bool isPause;
	}
}
