/*
 * Loads rank-range rows keyed by career and maps a rank and career to an index id. Load fills
 * index_items from the stream, and the static GetIndexOf reads the loaded config back through
 * MetadataManager.Instance.
 */
using UnityEngine;
using System.IO;
using Unique.IO;

namespace Metadata
{
    [Lua.Wrappable]
    public sealed class ArenaRobotIndexConfig : Config
    {
        public sealed class IndexItem : IMetadata, ILoadable
        {
            public int rank_min;
            public int rank_max;
            public int career;
            public int index_id;
            public void Load(IOctetsReader reader)
            {
                rank_min = reader.ReadInt32();
                rank_max = reader.ReadInt32();
                career = reader.ReadInt32();
                index_id = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10052;
            }
        }

        public IndexItem[] index_items;

        /// <summary>
        /// Returns the index_id of the first row with the same career whose inclusive range
        /// contains rank, so with rank_min 11 and rank_max 20 both 11 and 20 match; overlapping
        /// rows resolve to the earliest one, and no match gives 0.
        /// </summary>
        public static int GetIndexOf(int rank, int career)
        {
            int index = 0;
            ArenaRobotIndexConfig arenaRobotIndexConfig = MetadataManager.Instance.GetConfig<ArenaRobotIndexConfig>();
            if (arenaRobotIndexConfig != null && arenaRobotIndexConfig.index_items != null)
            {
                foreach (IndexItem item in arenaRobotIndexConfig.index_items)
                {
                    if (item.career == career && item.rank_min <= rank && item.rank_max >= rank)
                    {
                        index = item.index_id;
                        break;
                    }
                }
            }
            return index;
        }

        public override void Load(IOctetsReader reader)
        {
            index_items = new IndexItem[reader.ReadInt32()];

            for (int i = 0; i < index_items.Length; i ++)
            {
                // A false presence flag leaves this slot null rather than creating an item.
                if (reader.ReadBoolean())
                {
                    index_items[i] = (IndexItem)MetaFactory.Create(10052);
                    index_items[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10051;
        }
    }
}
