/*
 * Loads per-level pet level grade rows. A count is followed by rows guarded by presence flags.
 * Each row is an Int32 level, an Int32 length and that many Int32 grades.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class PetLevelGradesConfig : Config, ILoadable
{
	public sealed class PetLevelGradesConfigItem : IMetadata, ILoadable
	{
		public int level;
		public int[] petLevelGrades;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			// A length of zero gives an empty array and moves on to the next slot's flag.
			this.petLevelGrades = new int[reader.ReadInt32()];
			for (int i = 0; i < this.petLevelGrades.Length; ++i)
			{
				this.petLevelGrades[i] = reader.ReadInt32();
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.PetLevelGradesConfigItem;
		}
	}

	public PetLevelGradesConfigItem[] petLevelGradesConfigItems = new PetLevelGradesConfigItem[0] {};
		
	public override void Load(IOctetsReader reader) 
	{
		// Slots whose flag is false remain null, so code reading petLevelGradesConfigItems must
		// check for null.
		this.petLevelGradesConfigItems = new PetLevelGradesConfigItem[reader.ReadInt32()];
		
		for(int i=0; i<petLevelGradesConfigItems.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				petLevelGradesConfigItems[i] = (PetLevelGradesConfigItem)MetaFactory.Create(MetaDataTableType.PetLevelGradesConfigItem);
				petLevelGradesConfigItems[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.PetLevelGradesConfig;
	}
}
}
