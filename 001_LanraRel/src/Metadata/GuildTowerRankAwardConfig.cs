/*
 * Reads a config with three counted arrays in a fixed order: guild award entries, personal award
 * entries, then rank-range rows. The first two arrays use the same entry type. Each entry holds a
 * localized text plus its own counted list of item/param pairs. Every element at every level is
 * preceded by a presence flag and created through MetaFactory.Create with the code its type
 * reports. Load must consume the arrays in exactly this order.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildTowerRankAwardConfig : Config, ILoadable
    {
        /// <summary>
        /// All three arrays start empty, so readers see no entries rather than null before Load
        /// runs.
        /// </summary>
        public GuildTowerRankAwardConfigItem[] guildAwardItems = new GuildTowerRankAwardConfigItem[0];

        public GuildTowerRankAwardConfigItem[] personalAwardItems = new GuildTowerRankAwardConfigItem[0];

        public GuildTowerRankAwardGet[] getAwardItems = new GuildTowerRankAwardConfig.GuildTowerRankAwardGet[0];

        public GuildTowerRankAwardConfig()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // Slots with a false flag stay null; this applies in all three arrays and in each
            // entry's item list.
            this.guildAwardItems = new GuildTowerRankAwardConfig.GuildTowerRankAwardConfigItem[reader.ReadInt32()];
            for (int i = 0; i < this.guildAwardItems.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.guildAwardItems[i] = (GuildTowerRankAwardConfig.GuildTowerRankAwardConfigItem)MetaFactory.Create(10319);
                    this.guildAwardItems[i].Load(reader);
                }
            }
            // Created with the same type code as the guild list, so both lists share the
            // text-plus-items layout.
            this.personalAwardItems = new GuildTowerRankAwardConfig.GuildTowerRankAwardConfigItem[reader.ReadInt32()];
            for (int i = 0; i < this.personalAwardItems.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.personalAwardItems[i] = (GuildTowerRankAwardConfig.GuildTowerRankAwardConfigItem)MetaFactory.Create(10319);
                    this.personalAwardItems[i].Load(reader);
                }
            }
            // Read last. Each row holds a guild rank range, a personal rank range and an award id.
            this.getAwardItems = new GuildTowerRankAwardConfig.GuildTowerRankAwardGet[reader.ReadInt32()];
            for (int i = 0; i < this.getAwardItems.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.getAwardItems[i] = (GuildTowerRankAwardConfig.GuildTowerRankAwardGet)MetaFactory.Create(10320);
                    this.getAwardItems[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10318;
        }

        /// <summary>
        /// The innermost element: two integers read in order.
        /// </summary>
        public sealed class GuildTowerRankAwardItem : IMetadata, ILoadable
        {
            public int itemId;

            public int itemParam;

            public GuildTowerRankAwardItem()
            {
            }

            public void Load(IOctetsReader reader)
            {
                this.itemId = reader.ReadInt32();
                this.itemParam = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10321;
            }
        }

        public sealed class GuildTowerRankAwardConfigItem : IMetadata, ILoadable
        {
            public LocaleText text;

            /// <summary>
            /// Starts empty and is replaced by a correctly sized array when the entry loads.
            /// </summary>
            public GuildTowerRankAwardItem[] items = new GuildTowerRankAwardItem[0];

            public GuildTowerRankAwardConfigItem()
            {
            }

            public void Load(IOctetsReader reader)
            {
                // The text comes before the item count in the stream.
                this.text.text = reader.ReadString();
                this.items = new GuildTowerRankAwardConfig.GuildTowerRankAwardItem[reader.ReadInt32()];
                for (int i = 0; i < this.items.Length; i++)
                {
                    if (reader.ReadBoolean())
                    {
                        this.items[i] = (GuildTowerRankAwardConfig.GuildTowerRankAwardItem)MetaFactory.Create(10321);
                        this.items[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType()
            {
                return 10319;
            }
        }

        /// <summary>
        /// Four range bounds, guild then personal with min before max, followed by the award id.
        /// </summary>
        public sealed class GuildTowerRankAwardGet : IMetadata, ILoadable
        {
            public int guildRankMin;

            public int guildRankMax;

            public int personalRankMin;

            public int personalRankMax;

            public int awardId;

            public GuildTowerRankAwardGet()
            {
            }

            public void Load(IOctetsReader reader)
            {
                this.guildRankMin = reader.ReadInt32();
                this.guildRankMax = reader.ReadInt32();
                this.personalRankMin = reader.ReadInt32();
                this.personalRankMax = reader.ReadInt32();
                this.awardId = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10320;
            }
        }
    }
}
