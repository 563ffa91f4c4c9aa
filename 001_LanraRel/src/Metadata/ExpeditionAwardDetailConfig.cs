/*
 * Deserializes a table of expedition award rows from an octets reader. The config reads a count,
 * then for each slot a presence flag and, when the flag is set, a row created through MetaFactory
 * with type code 10237. Each row reads four integers and then two nested arrays, awards and
 * upAwards, whose elements are created with type code 10238 and read the same way. Every read is
 * sequential, so the field order in each Load must match the order in which the data was written.
 * Slots whose presence flag is false stay null in their arrays.
 */
using System.IO;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    public sealed class ExpeditionAwardDetailConfig : Config, ILoadable 
    {

        public sealed class ExpeditionAwardDetailItem : IMetadata, ILoadable
        {
            /// <summary>
            /// 物品ID
            /// </summary>
            public int itemId = 0;
            /// <summary>
            /// 物品数量
            /// </summary>
            public int itemCount = 0;
            /// <summary>
            /// 概率
            /// </summary>
            public int probability = 0;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                itemId = reader.ReadInt32();
                itemCount = reader.ReadInt32();
                probability = reader.ReadInt32();
            }

            public ushort GetMetadataType() { return 10238; }
        }


        public sealed class ExpeditionAwardDetailConfigItem : IMetadata, ILoadable
        {
            /// <summary>
            /// 等级区间起始值
            /// </summary>
            public int levelMin = 0;
            /// <summary>
            /// 等级区间结束值
            /// </summary>
            public int levelMax = 0;
            /// <summary>
            /// 经验探险难度
            /// </summary>
            public int difficulty = 0;
            /// <summary>
            /// 经验探险难度阶段
            /// </summary>
            public int stageIndex = 0;
            /// <summary>
            /// 基础奖励
            /// </summary>
            public ExpeditionAwardDetailItem[] awards = new ExpeditionAwardDetailItem[0];
            /// <summary>
            /// 提升奖励
            /// </summary>
            public ExpeditionAwardDetailItem[] upAwards = new ExpeditionAwardDetailItem[0];

            public void Load(Unique.IO.IOctetsReader reader)
            {
                levelMin = reader.ReadInt32();
                levelMax = reader.ReadInt32();
                difficulty = reader.ReadInt32();
                stageIndex = reader.ReadInt32();
                // The element count comes first; a count of zero leaves an empty array and reads
                // no flags for it.
                awards = new ExpeditionAwardDetailItem[reader.ReadInt32()];
                for (int awardsIndex=0 ; awardsIndex<awards.Length ; ++awardsIndex)
                {
                    // A false flag leaves this slot null, so code that walks awards must check
                    // each element before use.
                    if(reader.ReadBoolean())
                    {
                        // The type code passed to MetaFactory.Create is the same number that
                        // ExpeditionAwardDetailItem.GetMetadataType returns, so the two must stay
                        // in step.
                        awards[awardsIndex] = MetaFactory.Create(10238) as ExpeditionAwardDetailItem;
                        awards[awardsIndex].Load(reader);
                    }
                }
                // upAwards starts right after the last awards element in the stream, so any change
                // to how awards are read shifts every value read from here on.
                upAwards = new ExpeditionAwardDetailItem[reader.ReadInt32()];
                for (int upAwardsIndex=0 ; upAwardsIndex<upAwards.Length ; ++upAwardsIndex)
                {
                    if(reader.ReadBoolean())
                    {
                        upAwards[upAwardsIndex] = MetaFactory.Create(10238) as ExpeditionAwardDetailItem;
                        upAwards[upAwardsIndex].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType() { return 10237; }
        }


        public ExpeditionAwardDetailConfigItem[] items = new ExpeditionAwardDetailConfigItem[0];

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            // Replaces the default empty array with one sized from the stream; that default is
            // only seen before Load runs.
            items = new ExpeditionAwardDetailConfigItem[reader.ReadInt32()];
            for (int itemsIndex=0 ; itemsIndex<items.Length ; ++itemsIndex)
            {
                if(reader.ReadBoolean())
                {
                    items[itemsIndex] = MetaFactory.Create(10237) as ExpeditionAwardDetailConfigItem;
                    items[itemsIndex].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType() { return 10236; }
    }
}
