/*
 * Action descriptor holding an action name string, read from the reader before the layer; it
 * references no stage objects.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class PlayActionDescriptor : ActionDescriptor, ILoadable
	{
		public PlayActionDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 86;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// actionName has no default, so it is null until Load assigns it.
			this.actionName = reader.ReadString();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10543;
		}

		public string actionName;
	}
}
