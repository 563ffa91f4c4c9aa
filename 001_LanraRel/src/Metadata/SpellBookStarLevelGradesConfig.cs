/*
 * Loads per-level spell book star grade rows. A count is followed by rows guarded by presence
 * flags. Each row is an Int32 level, an Int32 length and that many Int32 grades.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class SpellBookStarLevelGradesConfig : Config, ILoadable
{
	public sealed class SpellBookStarLevelGradesConfigItem : IMetadata, ILoadable
	{
		public int level;
		public int[] spellBookStarLevelGrades;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			// Rows carry their own length and may differ in size. For example, a count of 2 reads
			// the next two Int32 values before the following slot's flag.
			this.spellBookStarLevelGrades = new int[reader.ReadInt32()];
			for (int i = 0; i < this.spellBookStarLevelGrades.Length; ++i)
			{
				this.spellBookStarLevelGrades[i] = reader.ReadInt32();
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.SpellBookStarLevelGradesConfigItem;
		}
	}

	public SpellBookStarLevelGradesConfigItem[] spellBookStarLevelGradesConfigItems = new SpellBookStarLevelGradesConfigItem[0] {};
		
	public override void Load(IOctetsReader reader) 
	{
		// Replaces the empty default array. False flags leave null slots, and a count of zero
		// leaves an empty array.
		this.spellBookStarLevelGradesConfigItems = new SpellBookStarLevelGradesConfigItem[reader.ReadInt32()];
		
		for(int i=0; i<spellBookStarLevelGradesConfigItems.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				spellBookStarLevelGradesConfigItems[i] = (SpellBookStarLevelGradesConfigItem)MetaFactory.Create(MetaDataTableType.SpellBookStarLevelGradesConfigItem);
				spellBookStarLevelGradesConfigItems[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.SpellBookStarLevelGradesConfig;
	}
}
}
