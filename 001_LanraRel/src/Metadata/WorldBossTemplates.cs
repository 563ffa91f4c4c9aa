/*
 * Metadata records that fill themselves from an IOctetsReader in a fixed field order and report a
 * numeric metadata type code. Templates read their own fields first and the inherited id last.
 * Configs read count-prefixed arrays. The revive config builds its items through MetaFactory and
 * then picks a diamond price by revive count. RandomSingle supplies a base value plus a random
 * spread.
 */
namespace Metadata
{
	public sealed class UpActivityTemplate : Metadata.Template, global::Metadata.ILoadable
	{
		public string name;
		
		public string content;
		
		public string imagePath;
		
		public int timeId;
		
		public int[] days;
		
		public UpActivityTemplate()
		{
		}
		
		/// <summary>
		/// The read order must match the data exactly: three strings, timeId, a count and that many
		/// day ints, then id. Swapping any two reads misaligns every field after them.
		/// </summary>
		public override void Load(Unique.IO.IOctetsReader reader)
		{
			this.name = reader.ReadString();
			this.content = reader.ReadString();
			this.imagePath = reader.ReadString();
			this.timeId = reader.ReadInt32();
			this.days = new int[reader.ReadInt32()];
			for (int i = 0; i < this.days.Length; i++)
				this.days[i] = reader.ReadInt32();
			this.id = reader.ReadInt32();
		}
		
		public override ushort GetMetadataType()
		{
			return 10765;
		}
	}
}
namespace Metadata
{
	public sealed class WordFilterConfig : Metadata.Config, global::Metadata.ILoadable
	{
		public string[] keyword;
		
		public WordFilterConfig()
		{
		}
		
		public override void Load(Unique.IO.IOctetsReader reader)
		{
			// A count prefix sizes the array, followed by one string for each slot.
			this.keyword = new string[reader.ReadInt32()];
			for (int i = 0; i < this.keyword.Length; i++)
				this.keyword[i] = reader.ReadString();
		}
		
		public override ushort GetMetadataType()
		{
			return 10784;
		}
	}
}
namespace Metadata
{
	public sealed class WorldBossReviveDiamondConfig : Metadata.Config, global::Metadata.ILoadable
	{
		public sealed class WorldBossReviveDiamondConfigItem : Metadata.IMetadata, global::Metadata.ILoadable
		{
			public int timesMin;
			
			public int timesMax;
			
			public int diamondCount;
			
			public WorldBossReviveDiamondConfigItem()
			{
			}
			
			public void Load(Unique.IO.IOctetsReader reader)
			{
				this.timesMin = reader.ReadInt32();
				this.timesMax = reader.ReadInt32();
				this.diamondCount = reader.ReadInt32();
			}
			
			public ushort GetMetadataType()
			{
				return 10787;
			}
		}
		
		/// <summary>
		/// Starts as an empty array, so calling calculateDiamondCount before Load finds no match
		/// and returns the fallback.
		/// </summary>
		public Metadata.WorldBossReviveDiamondConfig.WorldBossReviveDiamondConfigItem[] configItems = new Metadata.WorldBossReviveDiamondConfig.WorldBossReviveDiamondConfigItem[0];
		
		public WorldBossReviveDiamondConfig()
		{
		}
		
		/// <summary>
		/// Returns the diamondCount of the first item whose inclusive range timesMin..timesMax
		/// contains reviveCount. With items 1-3 → 20 and 4-10 → 50, a count of 5 gives 50. If no
		/// range matches, or the matching price is negative, it writes an error line through
		/// Console.Error and returns 10.
		/// </summary>
		public int calculateDiamondCount(int reviveCount)
		{
			var value = -1;
			foreach (var item in this.configItems)
			{
				if (item.timesMin <= reviveCount && reviveCount <= item.timesMax)
				{
					value = item.diamondCount;
					break;
				}
			}
			if (value < 0)
			{
				global::Console.Error.WriteLine("Invalid WorldBossReviveDiamondConfig, ReviveCount = {0}", reviveCount);
				value = 10;
			}
			return value;
		}
		
		public override void Load(Unique.IO.IOctetsReader reader)
		{
			// A count comes first. Each slot then has a boolean presence flag, and a false flag
			// leaves that slot null with nothing more read for it.
			this.configItems = new Metadata.WorldBossReviveDiamondConfig.WorldBossReviveDiamondConfigItem[reader.ReadInt32()];
			for (int i = 0; i < this.configItems.Length; i++)
				if (reader.ReadBoolean())
				{
					// Creates the item using the same type code that the nested item's
					// GetMetadataType returns, then lets it read its three ints.
					this.configItems[i] = (Metadata.WorldBossReviveDiamondConfig.WorldBossReviveDiamondConfigItem)Metadata.MetaFactory.Create(10787);
					this.configItems[i].Load(reader);
				}
		}
		
		public override ushort GetMetadataType()
		{
			return 10786;
		}
	}
}
namespace Metadata
{
	public sealed class WorldBossTemplate : Metadata.Template, global::Metadata.ILoadable
	{
		public int stageID;
		
		public int bossID;
		
		public int fittingRoomTemplateID;
		
		public WorldBossTemplate()
		{
		}
		
		public override void Load(Unique.IO.IOctetsReader reader)
		{
			// stageID, bossID and fittingRoomTemplateID are read before id, matching the id-last
			// order of UpActivityTemplate.
			this.stageID = reader.ReadInt32();
			this.bossID = reader.ReadInt32();
			this.fittingRoomTemplateID = reader.ReadInt32();
			this.id = reader.ReadInt32();
		}
		
		public override ushort GetMetadataType()
		{
			return 10788;
		}
	}
}
namespace Metadata
{
	public sealed class RandomSingle : Metadata.IMetadata, global::Metadata.ILoadable
	{
		public float value;
		
		public float randomValue;
		
		public RandomSingle()
		{
		}
		
		public float GetValue()
		{
			// Each call draws a new random factor, so repeated calls can differ. A randomValue of
			// 0 returns value unchanged.
			return this.value + Unique.MathUtility.RandomSingle() * this.randomValue;
		}
		
		public void Load(Unique.IO.IOctetsReader reader)
		{
			this.value = reader.ReadSingle();
			this.randomValue = reader.ReadSingle();
		}
		
		public ushort GetMetadataType()
		{
			return 10577;
		}
	}
}
