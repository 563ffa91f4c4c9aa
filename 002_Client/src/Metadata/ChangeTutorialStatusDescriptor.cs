/*
 * Action descriptor naming a tutorial by id and whether it is marked completed, read from the
 * reader before the layer; it references no stage objects.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class ChangeTutorialStatusDescriptor : ActionDescriptor, ILoadable
	{
		public ChangeTutorialStatusDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 24;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			// Fields are read in this order: tutorial id, completed flag, layer.
			this.tutorialID = reader.ReadInt32();
			this.completed = reader.ReadBoolean();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10091;
		}

		public int tutorialID;

		public bool completed;
	}
}
