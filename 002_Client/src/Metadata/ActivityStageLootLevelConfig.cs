/*
 * Config types that read themselves from a binary reader in a fixed field order. The loot level
 * config holds rows keyed by player level. GetLootLevelMin and GetLootLevelMax fetch the loaded
 * config from MetadataManager and scan the rows for an exact level match. They return that row's
 * bound, or log to stderr and return -1 when the config or the row is missing. Load fills the
 * rows, creating each nested item through MetaFactory with the type number the item itself
 * reports. The summon and talk bubble templates follow the same Load and GetMetadataType pattern.
 */
using System;
namespace Metadata
{
    public sealed class ActivityStageLootLevelConfig : Config, ILoadable
    {
        public ActivityStageLootLevelConfig()
        {
           // Starts with an empty array rather than null, so the lookups see zero rows before Load
           // runs.
           this.levelItems = new ActivityStageLootLevelItem[0];
        }
        public ActivityStageLootLevelItem[] levelItems;
        /// <summary>
        /// Linear scan that returns minLevel from the first row whose level equals playerLevel. For
        /// playerLevel 10 and rows with levels 5 and 10, the second row's minLevel is returned.
        /// Null rows, which Load leaves for absent entries, are skipped.
        /// </summary>
        public static int GetLootLevelMin(int playerLevel)
        {
            ActivityStageLootLevelConfig config = MetadataManager.Instance.GetConfig<ActivityStageLootLevelConfig>(false);
            if (config != null)
            {
                if (config.levelItems != null)
                {
                    for (int i = 0; i < config.levelItems.Length; i++)
                    {
                        ActivityStageLootLevelItem item = config.levelItems[i];
                        if (item != null && item.level == playerLevel)
                        {
                            return item.minLevel;
                        }
                    }
                }
                // Reached when the config exists but no row matches, including when the row array
                // is empty or null.
                Console.Error.WriteLine("<size=14><color=#00ff00>无法找到玩家等级：{0} 的 最低掉落等级；可能是config内部数据不完全导致</color></size>", playerLevel);
            }
            else
            {
                Console.Error.WriteLine("<size=14><color=#00ff00>无法找到类 ActivityStageLootLevelConfig，并未载入，不能运行</color></size>");
            }
            // -1 is returned both for a missing config and for a missing row, so callers cannot
            // tell the two apart.
            return -1;
        }

        /// <summary>
        /// Same scan and fallbacks as GetLootLevelMin, but returns the matching row's maxLevel.
        /// </summary>
        public static int GetLootLevelMax(int playerLevel)
        {
            ActivityStageLootLevelConfig config = MetadataManager.Instance.GetConfig<ActivityStageLootLevelConfig>(false);
            if (config != null)
            {
                if (config.levelItems != null)
                {
                    for (int i = 0; i < config.levelItems.Length; i++)
                    {
                        ActivityStageLootLevelItem item = config.levelItems[i];
                        if (item != null && item.level == playerLevel)
                        {
                            return item.maxLevel;
                        }
                    }
                }
                Console.Error.WriteLine("<size=14><color=#00ff00>无法找到玩家等级：{0} 的 最低掉落等级；可能是config内部数据不完全导致</color></size>", playerLevel);
            }
            else
            {
                Console.Error.WriteLine("<size=14><color=#00ff00>无法找到类 ActivityStageLootLevelConfig，并未载入，不能运行</color></size>");
            }
            return -1;
        }
        public override void Load(Unique.IO.IOctetsReader reader)
        {
            // Expected data layout: an Int32 row count, then for each row a boolean presence flag.
            // When the flag is true, the row's three Int32 fields follow. A false flag leaves that
            // slot null.
            this.levelItems = new ActivityStageLootLevelItem[reader.ReadInt32()];
            for (int n = 0; n < this.levelItems.Length; ++n)
            {
                if (reader.ReadBoolean())
                {
                    // 10012 matches ActivityStageLootLevelItem.GetMetadataType, so the factory is
                    // expected to build that nested type. If it returns anything else, the cast
                    // throws.
                    this.levelItems[n] = (ActivityStageLootLevelConfig.ActivityStageLootLevelItem)MetaFactory.Create(10012);
                    this.levelItems[n].Load(reader);
                }
            }
        }
        public override ushort GetMetadataType()
        {
            return 10011;
        }

        public sealed class ActivityStageLootLevelItem : ILoadable, IMetadata
        {
            public int level;
            public int minLevel;
            public int maxLevel;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                // Reads level, minLevel and maxLevel in that order. The order must match the
                // written data, or every later field in the stream is misread.
                this.level = reader.ReadInt32();
                this.minLevel = reader.ReadInt32();
                this.maxLevel = reader.ReadInt32();
            }
            public ushort GetMetadataType()
            {
                return 10012;
            }
        }
    }

    public sealed class SummonInheritedTemplate : DisplayInfoTemplate, ILoadable
    {
        public float HealthPointRate;

        public float AttackPointRate;

        public float ArmorPointRate;

        public float AttackSpeedRate;

        public float CriticalHitChanceRate;

        public float CriticalHitDamageRate;

        public float MoveSpeedRate;

        public bool InheritCamp;

        public bool InheritSkills;

        public bool InheritWeapon;

        /// <summary>
        /// Reads seven float rates, then three inheritance flags, then the base template's text and
        /// id, in exactly this order.
        /// </summary>
        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.HealthPointRate = reader.ReadSingle();
            this.AttackPointRate = reader.ReadSingle();
            this.ArmorPointRate = reader.ReadSingle();
            this.AttackSpeedRate = reader.ReadSingle();
            this.CriticalHitChanceRate = reader.ReadSingle();
            this.CriticalHitDamageRate = reader.ReadSingle();
            this.MoveSpeedRate = reader.ReadSingle();
            this.InheritCamp = reader.ReadBoolean();
            this.InheritSkills = reader.ReadBoolean();
            this.InheritWeapon = reader.ReadBoolean();
            this.text = reader.ReadString();
            base.id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10697;
        }
    }

    public sealed class TalkBubbleTemplate : Template, ILoadable
    {
        public TalkBubbleMetadata talkBubble;

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            // The bubble is optional. A false flag leaves talkBubble null, and the reader moves
            // straight on to the id.
            if (reader.ReadBoolean())
            {
                this.talkBubble = (TalkBubbleMetadata)MetaFactory.Create(10704);
                this.talkBubble.Load(reader);
            }
            this.id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10706;
        }
    }
}
