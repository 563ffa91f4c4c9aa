/*
 * Loads per-level experience and AP settings as a list of LevelLimitItem records, each guarded by
 * a presence flag. It also looks a record up by level. Each record reads five Int32 values in the
 * order its fields are declared.
 */
using System;
using Unique.IO;
using Unique.Collections;

namespace Metadata
{

public sealed class ExpConfig : Config, ILoadable
{
	public sealed class LevelLimitItem : IMetadata, ILoadable
	{
		public int level;
		public int expNeeded2Levelup;
		public int maxAPValue;
		public int restoreAPValue;
		public int stageExpFactor;

		public void Load(IOctetsReader reader)
		{
			this.level = reader.ReadInt32();
			this.expNeeded2Levelup = reader.ReadInt32();
			this.maxAPValue = reader.ReadInt32();
			this.restoreAPValue = reader.ReadInt32();
			this.stageExpFactor = reader.ReadInt32();
		}

		public ushort GetMetadataType()
		{
			return MetaDataTableType.LevelLimitItem;
		}
	}

	public LevelLimitItem[] items = new LevelLimitItem[0] {};


	/// <summary>
	/// Scans the list for a match on the record's level field, not on its position. With duplicate
	/// levels the first match wins, and null slots are skipped. A missing level writes an error to
	/// standard error and returns null, so callers must handle null.
	/// </summary>
	public LevelLimitItem GetConfigItem(int level)
	{
		if(items != null)
		{
			foreach(var item in items)
			{
				if(item != null && item.level == level)
				{
					return item;
				}
			}
		}

		Console.Error.WriteLine("GetConfigItem: invalid level = {0}.", level);
		return null;
	}

	public override void Load(IOctetsReader reader) 
	{
		// Replaces the empty default array. Slots whose presence flag is false stay null.
		this.items = new LevelLimitItem[reader.ReadInt32()];
		
		for(int i=0; i<items.Length; ++i)
		{
			if(reader.ReadBoolean())
			{
				items[i] = (LevelLimitItem)MetaFactory.Create(MetaDataTableType.LevelLimitItem);
				items[i].Load(reader);
			}
		}
	}

	public override ushort GetMetadataType() 
	{ 
		return MetaDataTableType.ExpConfig;
	}
}

}
