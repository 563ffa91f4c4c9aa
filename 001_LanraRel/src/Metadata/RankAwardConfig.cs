/*
 * Reads a two-level table of rank awards: the config holds an array of RankAward, and each
 * RankAward holds an array of RankAwardItem rows, each with a rank range and two ids. Both levels
 * use one layout: an Int32 count, then for each slot a boolean presence flag and, when it is true,
 * the element's own fields. Elements are made through MetaFactory and then read themselves from
 * the same reader, so the nested reads consume the stream inline, depth first.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class RankAwardConfig : Config, ILoadable
    {
        public RankAwardConfig.RankAward[] rankAwards;

        public RankAwardConfig()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            // The array size comes straight from the stream's count. A slot whose flag is false
            // stays null, so code reading rankAwards must allow null entries.
            this.rankAwards = new RankAwardConfig.RankAward[reader.ReadInt32()];
            for (int i = 0; i < this.rankAwards.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.rankAwards[i] = (RankAwardConfig.RankAward)MetaFactory.Create(MetadataType.RankAwardConfig_RankAward);
                    this.rankAwards[i].Load(reader);
                }
            }
        }
        
        public override ushort GetMetadataType()
        {
            return 10579;
        }
        #endregion

        public sealed class RankAwardItem : IMetadata, ILoadable
        {
            public int minRank;
            public int maxRank;
            public int awardId;
            public int achievementId;

            public RankAwardItem()
            {
            }
            #region ILoadable implementation

            public void Load(IOctetsReader reader)
            {
                this.minRank = reader.ReadInt32();
                this.maxRank = reader.ReadInt32();
                this.awardId = reader.ReadInt32();
                this.achievementId = reader.ReadInt32();
            }
            
            public ushort GetMetadataType()
            {
                return 10581;
            }
            #endregion
        }

        public sealed class RankAward : IMetadata, ILoadable
        {
            public int rankId;
            public RankAwardConfig.RankAwardItem[] rankAwardItems;

            public RankAward()
            {
            }
            #region ILoadable implementation

            public void Load(IOctetsReader reader)
            {
                // rankId comes before the item array in the stream. The Template records here put
                // their id last instead.
                this.rankId = reader.ReadInt32();
                this.rankAwardItems = new RankAwardConfig.RankAwardItem[reader.ReadInt32()];
                for (int i = 0; i < this.rankAwardItems.Length; i++)
                {
                    // The same presence-flag rule as the outer array applies: a false flag leaves
                    // a null row.
                    if (reader.ReadBoolean())
                    {
                        this.rankAwardItems[i] = (RankAwardConfig.RankAwardItem)MetaFactory.Create(MetadataType.RankAwardConfig_RankAwardItem);
                        this.rankAwardItems[i].Load(reader);
                    }
                }
            }
            
            public ushort GetMetadataType()
            {
                return 10580;
            }
            #endregion
        }
    }
}
