/*
 * Loads per-level pet star grade rows as a list of flag-guarded entries. Each entry holds an Int32
 * level and a variable-length Int32 array of grades read as count then values.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class PetStarLevelGradesConfig : Config, ILoadable
{
	public sealed class PetStarLevelGradesConfigItem : IMetadata, ILoadable
	{
		public int level;
		public int[] petStarLevelGrades;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			// Each row carries its own count. For example, a count of 4 reads the next four Int32
			// values before the next row's flag.
			this.petStarLevelGrades = new int[reader.ReadInt32()];
			for (int i = 0; i < this.petStarLevelGrades.Length; ++i)
			{
				this.petStarLevelGrades[i] = reader.ReadInt32();
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.PetStarLevelGradesConfigItem;
		}
	}

	public PetStarLevelGradesConfigItem[] petStarLevelGradesConfigItems = new PetStarLevelGradesConfigItem[0] {};
		
	public override void Load(IOctetsReader reader) 
	{
		// Replaces the empty default array. False flags leave null slots, and a count of zero
		// leaves an empty array.
		this.petStarLevelGradesConfigItems = new PetStarLevelGradesConfigItem[reader.ReadInt32()];
		
		for(int i=0; i<petStarLevelGradesConfigItems.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				petStarLevelGradesConfigItems[i] = (PetStarLevelGradesConfigItem)MetaFactory.Create(MetaDataTableType.PetStarLevelGradesConfigItem);
				petStarLevelGradesConfigItems[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.PetStarLevelGradesConfig;
	}
}
}
