/*
 * Action descriptor holding one enable flag (default true), read from the reader before the layer;
 * it references no stage objects.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class WormholeEnableChangeDescriptor : ActionDescriptor, ILoadable
	{
		public WormholeEnableChangeDescriptor()
		{
			this.enable = true;
		}

		public override int descType
		{
			get
			{
				return 128;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// Load replaces the constructor's default with the stored flag.
			this.enable = reader.ReadBoolean();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10789;
		}

		public bool enable;
	}
}
