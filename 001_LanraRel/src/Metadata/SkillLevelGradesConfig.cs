/*
 * Loads per-level skill grade rows as a count followed by flag-guarded rows. Each row is an Int32
 * level and a variable-length Int32 array of grades.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class SkillLevelGradesConfig : Config, ILoadable
{
	public sealed class SkillLevelGradesConfigItem : IMetadata, ILoadable
	{
		public int level;
		public int[] skillLevelGrades;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			// The inner array has no presence flags. Its count alone decides how many following
			// Int32 values belong to this row.
			this.skillLevelGrades = new int[reader.ReadInt32()];
			for (int i = 0; i < this.skillLevelGrades.Length; ++i)
			{
				this.skillLevelGrades[i] = reader.ReadInt32();
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.SkillLevelGradesConfigItem;
		}
	}

	public SkillLevelGradesConfigItem[] skillLevelGradesConfigItems = new SkillLevelGradesConfigItem[0] {};
		
	public override void Load(IOctetsReader reader) 
	{
		// Replaces the empty default array. Slots whose flag is false stay null and read nothing
		// further from the stream.
		this.skillLevelGradesConfigItems = new SkillLevelGradesConfigItem[reader.ReadInt32()];
		
		for(int i=0; i<skillLevelGradesConfigItems.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				skillLevelGradesConfigItems[i] = (SkillLevelGradesConfigItem)MetaFactory.Create(MetaDataTableType.SkillLevelGradesConfigItem);
				skillLevelGradesConfigItems[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.SkillLevelGradesConfig;
	}
}
}
