/*
 * Loads per-level jewel grade rows as a list of flag-guarded entries. Each entry holds an Int32
 * level and a variable-length Single array, read as a count followed by that many floats.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class JewelLevelGradesConfig : Config, ILoadable
{
	public sealed class JewelLevelGradesConfigItem : IMetadata, ILoadable
	{
		public int level;
		public float[] jewelLevelGrades;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			// Rows carry their own length and may differ in size. A count of zero gives an empty
			// array and reads nothing more for this row.
			this.jewelLevelGrades = new float[reader.ReadInt32()];
			for (int i = 0; i < this.jewelLevelGrades.Length; ++i)
			{
				this.jewelLevelGrades[i] = reader.ReadSingle();
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.JewelLevelGradesConfigItem;
		}
	}

	public JewelLevelGradesConfigItem[] jewelLevelGradesConfigItems = new JewelLevelGradesConfigItem[0] {};
		
	public override void Load(IOctetsReader reader) 
	{
		// A false presence flag leaves the slot null and moves straight on to the next slot's
		// flag.
		this.jewelLevelGradesConfigItems = new JewelLevelGradesConfigItem[reader.ReadInt32()];
		
		for(int i=0; i<jewelLevelGradesConfigItems.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				jewelLevelGradesConfigItems[i] = (JewelLevelGradesConfigItem)MetaFactory.Create(MetaDataTableType.JewelLevelGradesConfigItem);
				jewelLevelGradesConfigItems[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.JewelLevelGradesConfig;
	}
}
}
