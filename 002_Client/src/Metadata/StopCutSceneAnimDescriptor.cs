/*
 * Action descriptor that identifies a cut-scene animation by id, read from the reader before the
 * layer; HasRef reports no references.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class StopCutSceneAnimDescriptor : ActionDescriptor, ILoadable
	{
		public StopCutSceneAnimDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 22;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// The id is read first and the layer second.
			this.id = reader.ReadInt32();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10690;
		}

		public int id;
	}
}
