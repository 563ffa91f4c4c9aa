/*
 * Loads per-level map workshop multipliers (attack, armor, hp) as a list of flag-guarded items.
 * Lookups are by array position.
 */
using System;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{

public sealed class MapWorkshopConfig : Config, ILoadable
{
	public sealed class MapWorkshopDataItem : IMetadata, ILoadable
	{
		public int level;
		public float attack;
		public float armor;
		public float hp;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			this.attack = reader.ReadSingle();
			this.armor = reader.ReadSingle();
			this.hp = reader.ReadSingle();
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.MapWorkshopDataItem;
		}
	}

	public MapWorkshopDataItem[] mapWorkshopData = new MapWorkshopDataItem[0] {};


	/// <summary>
	/// Converts the 1-based level to an array index and does not consult the item's level field.
	/// For example, level 3 returns mapWorkshopData[2]. A level of 0 or below, or one beyond the
	/// count, logs the original level to standard error. It then returns a new item with all three
	/// multipliers at 1 and level 0. An in-range slot whose flag was false returns null.
	/// </summary>
	public MapWorkshopDataItem GetMapWorkshopDataItem(int level)
	{
		--level;

		if(level < 0 || level >= mapWorkshopData.Length)
		{
			Console.Error.WriteLine("no item in MapWorkshopConfig.mapWorkshopData, level = " + (level + 1));
			return new MapWorkshopDataItem(){attack = 1f, armor = 1f, hp = 1f};
		}

		return mapWorkshopData[level];
	}

	public override void Load(IOctetsReader reader) 
	{
		// Replaces the empty default array. Slots whose flag is false stay null.
		this.mapWorkshopData = new MapWorkshopDataItem[reader.ReadInt32()];
		
		for(int i=0; i<mapWorkshopData.Length; ++i)
		{
			if(reader.ReadBoolean())
			{
				mapWorkshopData[i] = (MapWorkshopDataItem)MetaFactory.Create(MetaDataTableType.MapWorkshopDataItem);
				mapWorkshopData[i].Load(reader);
			}
		}
	}
	
	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.MapWorkshopConfig;
	}
}

}
