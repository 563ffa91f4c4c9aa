/*
 * Reads a skill id and a level as two Int32 values. StageAffixElement builds both its passive
 * skill list and its dead skill list from these entries.
 */
using Unique;
using Unique.IO;
using Unique.Collections;
using Metadata;
namespace Metadata
{
	public sealed class SkillItem : IMetadata, ILoadable
	{
			public int skill_id;
			public int level;
		public SkillItem()
		{
		}
		public void Load(IOctetsReader reader)
		{
			skill_id = reader.ReadInt32();
			level = reader.ReadInt32();
		}
		public ushort GetMetadataType()
		{
			return 10641;
		}
	}
}
