/*
 * Loads per-level combat power figures as a list of items, each guarded by a presence flag. Each
 * item reads an Int32 level followed by seven Int32 power values.
 */
using System.IO;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{
public sealed class GrowUpConfig : Config, ILoadable
{
	public sealed class GrowUpConfigItem : IMetadata, ILoadable
	{
		public int level;
		public int equipmentpower;					//装备
		public int petpower;						//宠物
		public int godstonepower; 					//神石
		public int spellbookpower;					//魔法书
		public int jewelpower;						//红宝石
		public int armorypower;						//纹章
		public int skillpower;						//技能

		public void Load(IOctetsReader reader)
		{
			// The reads follow declared field order, which is the stream layout. A new field must
			// sit at its stream position, or every later value lands in the wrong field.
			this.level = reader.ReadInt32();
			this.equipmentpower = reader.ReadInt32();
			this.petpower = reader.ReadInt32();
			this.godstonepower = reader.ReadInt32();
			this.spellbookpower = reader.ReadInt32();
			this.jewelpower = reader.ReadInt32();
			this.armorypower = reader.ReadInt32();
			this.skillpower = reader.ReadInt32();
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.GrowUpConfigItem;
		}
	}

	public GrowUpConfigItem[] growUpConfigItems = new GrowUpConfigItem[0] {};
		
	public override void Load(IOctetsReader reader) 
	{
		// Replaces the empty default array. Slots whose flag is false stay null, so code walking
		// growUpConfigItems needs a null check.
		this.growUpConfigItems = new GrowUpConfigItem[reader.ReadInt32()];
		
		for(int i=0; i<growUpConfigItems.Length; ++i)
		{
			if(reader.ReadBoolean()) 
			{
				growUpConfigItems[i] = (GrowUpConfigItem)MetaFactory.Create(MetaDataTableType.GrowUpConfigItem);
				growUpConfigItems[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.GrowUpConfig;
	}
}
}
