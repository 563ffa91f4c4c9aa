/*
 * Action descriptor giving a cut-scene animation id, whether to wait for the animation to end
 * (default true), and a position and rotation, all read with the layer.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class PlayCutSceneAnimDescriptor : ActionDescriptor, ILoadable
	{
		public PlayCutSceneAnimDescriptor()
		{
			this.waitAnimEnd = true;
		}

		public override int descType
		{
			get
			{
				return 21;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			this.id = reader.ReadInt32();
			this.waitAnimEnd = reader.ReadBoolean();
			this.position = reader.ReadVector3();
			// The rotation is read as a Vector3 in the same form as the position, straight after
			// it.
			this.rotation = reader.ReadVector3();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10545;
		}

		public int id;

		public bool waitAnimEnd;

		public Vector3 position;

		public Vector3 rotation;
	}
}
