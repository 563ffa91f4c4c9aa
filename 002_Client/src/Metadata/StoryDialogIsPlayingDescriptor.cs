/*
 * Condition descriptor holding a story id, read together with the base id and flags; it refers to
 * no stage unit.
 */
using Unique.IO;
using Metadata;

namespace Metadata
{
	public sealed class StoryDialogIsPlayingDescriptor : ConditionDescriptor, ILoadable
	{
		/// <summary>
		/// 剧情ID
		/// </summary>
		public int storyID;
		public StoryDialogIsPlayingDescriptor()
		{
		}
	
		public override void Load(IOctetsReader reader)
		{
			// Read order must match the writer: storyID, id, expectResult, completeWhenError.
			this.storyID = reader.ReadInt32();
			this.id = reader.ReadInt32();
			this.expectResult = reader.ReadBoolean();
			this.completeWhenError = reader.ReadBoolean();
		}

		public override ushort GetMetadataType()
		{
			return 10693;
		}
		
		public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
		{
			return false;
		}
	}
}
