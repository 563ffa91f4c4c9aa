/*
 * Loads a list of per-level rows, each guarded by a presence flag. Each row holds an Int32 level
 * and a variable-length Int32 array of gradation grades. Outer slots with a false flag stay null.
 * Inner arrays carry no flags.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class GodStoneGradationGradesConfig : Config, ILoadable
{
	public sealed class GodStoneGradationGradesConfigItem : IMetadata, ILoadable
	{
		public int level;
		public int[] godStoneGradationGrades;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			// Each row carries its own length, so rows can differ in size. For example, a count of
			// 3 reads the next three Int32 values as this row's grades.
			this.godStoneGradationGrades = new int[reader.ReadInt32()];
			for (int i = 0; i < this.godStoneGradationGrades.Length; ++i)
			{
				this.godStoneGradationGrades[i] = reader.ReadInt32();
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.GodStoneGradationGradesConfigItem;
		}
	}

	public GodStoneGradationGradesConfigItem[] godStoneGradationGradesConfigItems = new GodStoneGradationGradesConfigItem[0] {};
		
	public override void Load(IOctetsReader reader) 
	{
		// Replaces the empty default array. A count of zero leaves an empty array, and false flags
		// leave null slots.
		this.godStoneGradationGradesConfigItems = new GodStoneGradationGradesConfigItem[reader.ReadInt32()];
		
		for(int i=0; i<godStoneGradationGradesConfigItems.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				godStoneGradationGradesConfigItems[i] = (GodStoneGradationGradesConfigItem)MetaFactory.Create(MetaDataTableType.GodStoneGradationGradesConfigItem);
				godStoneGradationGradesConfigItems[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.GodStoneGradationGradesConfig;
	}
}
}
