/*
 * Maps a stage and difficulty to a loot level range through static lookups on the config instance
 * that MetadataManager returns. Load fills a length-prefixed array of entries, each behind a
 * presence flag. GetLootLevelMin and GetLootLevelMax scan that array the same way and differ only
 * in which bound they return. An entry marked as an activity hands the result to
 * ActivityStageLootLevelConfig, which is the only place playerLevel is used.
 */
using System;
using Unique.IO;
using UnityEngine;
namespace Metadata
{
	public sealed class StageLootLevelConfig : Config, ILoadable
	{
		public StageLootLevelConfig()
		{
			this.levelItems = new StageLootLevelConfig.StageLootLevelItem[0];
		}
		public static int GetLootLevelMin(int stageID, int difficulty, int playerLevel)
		{
			// The config is looked up on every call rather than held, so results follow whatever
			// instance the manager returns at that moment.
			StageLootLevelConfig config = MetadataManager.Instance.GetConfig<StageLootLevelConfig>(false);
			if (config != null)
			{
				if (config.levelItems != null)
				{
					StageLootLevelConfig.StageLootLevelItem[] items = config.levelItems;
					for (int i = 0; i < items.Length; i++)
					{
						StageLootLevelConfig.StageLootLevelItem stageLootLevelItem = items[i];
						// Null entries, which Load leaves for absent flags, are skipped; the first
						// entry matching both stageID and difficulty decides the result.
						if (stageLootLevelItem != null && stageLootLevelItem.stageID == stageID && stageLootLevelItem.difficulty == difficulty)
						{
							// Example: an entry with stageID 3, difficulty 2, minLevel 10,
							// maxLevel 20 and isActivity 0 gives 10 here and 20 from
							// GetLootLevelMax; any nonzero isActivity ignores those stored bounds.
							if (stageLootLevelItem.isActivity == 0)
							{
								return stageLootLevelItem.minLevel;
							}
							return ActivityStageLootLevelConfig.GetLootLevelMin(playerLevel);
						}
					}
				}
				Console.Error.WriteLine("Can't get StageLootLevelConfig. stageID: {0}, difficulty: {1}", new object[]
				{
					stageID,
					difficulty
				});
			}
			else
			{
				Console.Error.WriteLine("Can't get StageLootLevelConfig. ");
			}
			// -1 is returned both when the config is missing and when no entry matches, each after
			// its own error line.
			return -1;
		}
		public static int GetLootLevelMax(int stageID, int difficulty, int playerLevel)
		{
			StageLootLevelConfig config = MetadataManager.Instance.GetConfig<StageLootLevelConfig>(false);
			if (config != null)
			{
				if (config.levelItems != null)
				{
					StageLootLevelConfig.StageLootLevelItem[] items = config.levelItems;
					for (int i = 0; i < items.Length; i++)
					{
						StageLootLevelConfig.StageLootLevelItem stageLootLevelItem = items[i];
						if (stageLootLevelItem != null && stageLootLevelItem.stageID == stageID && stageLootLevelItem.difficulty == difficulty)
						{
							if (stageLootLevelItem.isActivity == 0)
							{
								return stageLootLevelItem.maxLevel;
							}
							return ActivityStageLootLevelConfig.GetLootLevelMax(playerLevel);
						}
					}
				}
				Console.Error.WriteLine("Can't get StageLootLevelConfig. stageID: {0}, difficulty: {1}", new object[]
				{
					stageID,
					difficulty
				});
			}
			else
			{
				Console.Error.WriteLine("Can't get StageLootLevelConfig. ");
			}
			return -1;
		}
		public override void Load(IOctetsReader reader)
		{
			this.levelItems = new StageLootLevelConfig.StageLootLevelItem[reader.ReadInt32()];
			for (int i = 0; i < this.levelItems.Length; i++)
			{
				if (reader.ReadBoolean())
				{
					this.levelItems[i] = (MetaFactory.Create(10683) as StageLootLevelConfig.StageLootLevelItem);
					this.levelItems[i].Load(reader);
				}
			}
		}
		public override ushort GetMetadataType()
		{
			return 10682;
		}
		public StageLootLevelConfig.StageLootLevelItem[] levelItems;
		public sealed class StageLootLevelItem : ILoadable, IMetadata
		{
			public StageLootLevelItem()
			{
			}
			public void Load(IOctetsReader reader)
			{
				this.stageID = reader.ReadInt32();
				this.difficulty = reader.ReadInt32();
				this.minLevel = reader.ReadInt32();
				this.maxLevel = reader.ReadInt32();
				this.isActivity = reader.ReadInt32();
			}
			public ushort GetMetadataType()
			{
				return 10683;
			}
			public int stageID;
			public int difficulty;
			public int minLevel;
			public int maxLevel;
			public int isActivity;
		}
	}
}
