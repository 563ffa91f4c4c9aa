/*
 * Action descriptor holding a touchSenseID, read from the reader before the layer; it references
 * no stage objects.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class TouchSenseDescriptor : ActionDescriptor, ILoadable
	{
		public TouchSenseDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 142;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The id is read first and the layer second, matching the writer's order.
			this.touchSenseID = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10729;
		}

		public int touchSenseID;
	}
}
