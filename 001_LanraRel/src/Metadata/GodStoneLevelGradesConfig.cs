/*
 * Loads per-level rows of god stone level grades. The list is a count followed by flag-guarded
 * rows. Each row is an Int32 level, an Int32 length and that many Int32 grades.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class GodStoneLevelGradesConfig : Config, ILoadable
{
	public sealed class GodStoneLevelGradesConfigItem : IMetadata, ILoadable
	{
		public int level;
		public int[] godStoneLevelGrades;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			// The inner array has no presence flags. Its count alone decides how many following
			// Int32 values belong to this row before the next row's flag.
			this.godStoneLevelGrades = new int[reader.ReadInt32()];
			for (int i = 0; i < this.godStoneLevelGrades.Length; ++i)
			{
				this.godStoneLevelGrades[i] = reader.ReadInt32();
			}
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.GodStoneLevelGradesConfigItem;
		}
	}

	public GodStoneLevelGradesConfigItem[] godStoneLevelGradesConfigItems = new GodStoneLevelGradesConfigItem[0] {};
		
	public override void Load(IOctetsReader reader) 
	{
		// A slot whose flag is false stays null and consumes nothing further from the stream.
		this.godStoneLevelGradesConfigItems = new GodStoneLevelGradesConfigItem[reader.ReadInt32()];
		
		for(int i=0; i<godStoneLevelGradesConfigItems.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				godStoneLevelGradesConfigItems[i] = (GodStoneLevelGradesConfigItem)MetaFactory.Create(MetaDataTableType.GodStoneLevelGradesConfigItem);
				godStoneLevelGradesConfigItems[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.GodStoneLevelGradesConfig;
	}
}
}
