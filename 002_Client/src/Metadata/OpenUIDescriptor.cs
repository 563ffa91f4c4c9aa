/*
 * Action descriptor naming a UI by string, with an open or close flag and an optional custom
 * position, read with the layer; HasRef is always false.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class OpenUIDescriptor : ActionDescriptor, ILoadable
	{
		public OpenUIDescriptor()
		{
			this.open = true;
		}

		public override int descType
		{
			get
			{
				return 138;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			this.uiName = reader.ReadString();
			this.open = reader.ReadBoolean();
			this.customPosition = reader.ReadBoolean();
			// The position is always read, even when customPosition is false, so the stream layout
			// does not depend on that flag.
			this.position = reader.ReadVector3();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10466;
		}

		public string uiName;

		public bool open;

		public bool customPosition;

		public Vector3 position;
	}
}
