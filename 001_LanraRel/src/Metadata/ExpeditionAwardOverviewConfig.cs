/*
 * Reads two lists of award entries, a normal list and a hard list. Each list is a count followed
 * by a presence flag per slot, with entries created through type code 10240. An entry holds an
 * item id and a probability read with ReadSingle, unlike the integer probability in the detail
 * config. The hard list is read directly after the normal list, so their order in Load must match
 * the stream.
 */
using System.IO;

// This source file is automatically generated, please do not modify.
namespace Metadata
{
    public sealed class ExpeditionAwardOverviewConfig : Config, ILoadable 
    {

        public sealed class ExpeditionAwardOverviewItem : IMetadata, ILoadable
        {
            /// <summary>
            /// 物品ID
            /// </summary>
            public int itemId = 0;
            /// <summary>
            /// 概率
            /// </summary>
            public float probability = 0f;

            public void Load(Unique.IO.IOctetsReader reader)
            {
                itemId = reader.ReadInt32();
                probability = reader.ReadSingle();
            }

            public ushort GetMetadataType() { return 10240; }
        }


        public ExpeditionAwardOverviewItem[] normalAwards = new ExpeditionAwardOverviewItem[0];
        public ExpeditionAwardOverviewItem[] hardAwards = new ExpeditionAwardOverviewItem[0];

        public override void Load (Unique.IO.IOctetsReader reader)
        {
            normalAwards = new ExpeditionAwardOverviewItem[reader.ReadInt32()];
            for (int normalAwardsIndex=0 ; normalAwardsIndex<normalAwards.Length ; ++normalAwardsIndex)
            {
                // A false flag leaves the slot null; hardAwards below follows the same rule.
                if(reader.ReadBoolean())
                {
                    normalAwards[normalAwardsIndex] = MetaFactory.Create(10240) as ExpeditionAwardOverviewItem;
                    normalAwards[normalAwardsIndex].Load(reader);
                }
            }
            hardAwards = new ExpeditionAwardOverviewItem[reader.ReadInt32()];
            for (int hardAwardsIndex=0 ; hardAwardsIndex<hardAwards.Length ; ++hardAwardsIndex)
            {
                if(reader.ReadBoolean())
                {
                    hardAwards[hardAwardsIndex] = MetaFactory.Create(10240) as ExpeditionAwardOverviewItem;
                    hardAwards[hardAwardsIndex].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType() { return 10239; }
    }
}
