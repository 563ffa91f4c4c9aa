/*
 * Action descriptor naming a story by id, with flags for waiting until it ends and for running
 * only once, read from the reader with the layer.
 */
using Unique.IO;
using UnityEngine;

namespace Metadata
{
	public sealed class StoryDialogDescriptor : ActionDescriptor, ILoadable
	{
		public StoryDialogDescriptor()
		{
		}

		public override int descType
		{
			get
			{
				return 136;
			}
		}

		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}

		public override void Load(IOctetsReader reader)
		{
			this.storyID = reader.ReadInt32();
			// Both flags are false until Load assigns them, because the constructor sets no
			// defaults.
			this.waitStoryEnd = reader.ReadBoolean();
			this.onlyOnce = reader.ReadBoolean();
			this.layer = reader.ReadInt32();
		}

		public override ushort GetMetadataType()
		{
			return 10692;
		}

		public int storyID;

		public bool waitStoryEnd;

		public bool onlyOnce;
	}
}
