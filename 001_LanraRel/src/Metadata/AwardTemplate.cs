/*
 * Describes one award: five lists of item rewards, eight integer amounts, a loot id, a time
 * control id, an up award id and the entry id. Load reads them from a sequential stream, and the
 * static GetAward looks up a loaded award by id through a template table it caches on first use.
 * Each list entry is an ItemAward created through MetaFactory and loaded from the same reader.
 */
using UnityEngine;
using Unique.IO;
using Unique;
using Unique.Collections;

namespace Metadata
{
    public sealed class AwardTemplate : Template
    {
        /// <summary>
        /// Pairs an item id with a count; both are read as Int32 in that order.
        /// </summary>
        public sealed class ItemAward : IMetadata, ILoadable
        {
            public int item_id;
            public int item_count;

            public void Load(IOctetsReader reader)
            {
                item_id = reader.ReadInt32();
                item_count = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10067;
            }
        }

        /// <summary>
        /// Lists start as empty arrays rather than null, so iterating an award that was never
        /// loaded finds no items; Load replaces each array with one sized from the stream.
        /// </summary>
        public ItemAward[] dollItems = new ItemAward[0];
        public ItemAward[] engineerItems = new ItemAward[0];
        public ItemAward[] kitsuneItems = new ItemAward[0];
        public ItemAward[] emberbladeItems = new ItemAward[0];
        public ItemAward[] items = new ItemAward[0];

        public int exp;
        public int money_gold;
        public int money_diamond;
        public int money_arena;
        public int guild_honor;
        public int shelf_pieces;
        public int action_point;
        public int task_point;

        public int loot_id;

        public int time_control_id;

        public int up_award_id;

        /// <summary>
        /// Holds the AwardTemplate table after the first successful lookup and is shared by every
        /// caller of GetAward.
        /// </summary>
        private static TemplateTable _templateTable;

        /// <summary>
        /// Returns the award with the given id, or null with an error line when the id is absent or
        /// no table could be obtained. A null table is not cached, so the next call asks
        /// MetadataManager again.
        /// </summary>
        public static AwardTemplate GetAward(int awardId)
        {
            if (_templateTable == null)
            {
                _templateTable = MetadataManager.Instance.GetTemplateTable<AwardTemplate>();
            }

            if (_templateTable != null)
            {
                if (_templateTable.ContainsKey(awardId))
                {
                    return _templateTable[awardId] as AwardTemplate;
                }
                else
                {
                    Console.Error.WriteLine("Invalid AwardTemplate = {0}.", awardId);
                    return null;
                }
            }
            else
            {
                Console.Error.WriteLine("AwardTemplate Error!");
                return null;
            }
        }

        public override void Load(IOctetsReader reader)
        {
            // All five lists share one shape: a count, then per slot a presence flag and, when
            // true, an item; a false flag leaves a null entry. They follow in the order doll,
            // engineer, kitsune, emberblade, then items.
            dollItems = new ItemAward[reader.ReadInt32()];
            for (int i = 0; i < dollItems.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    dollItems[i] = (ItemAward)MetaFactory.Create(10067);
                    dollItems[i].Load(reader);
                }
            }
            engineerItems = new ItemAward[reader.ReadInt32()];
            for (int i = 0; i < engineerItems.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    engineerItems[i] = (ItemAward)MetaFactory.Create(10067);
                    engineerItems[i].Load(reader);
                }
            }
            kitsuneItems = new ItemAward[reader.ReadInt32()];
            for (int i = 0; i < kitsuneItems.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    kitsuneItems[i] = (ItemAward)MetaFactory.Create(10067);
                    kitsuneItems[i].Load(reader);
                }
            }
            emberbladeItems = new ItemAward[reader.ReadInt32()];
            for (int i = 0; i < emberbladeItems.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    emberbladeItems[i] = (ItemAward)MetaFactory.Create(10067);
                    emberbladeItems[i].Load(reader);
                }
            }
            items = new ItemAward[reader.ReadInt32()];
            for (int i = 0; i < items.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    items[i] = (ItemAward)MetaFactory.Create(10067);
                    items[i].Load(reader);
                }
            }
            exp = reader.ReadInt32();
            money_gold = reader.ReadInt32();
            money_diamond = reader.ReadInt32();
            money_arena = reader.ReadInt32();
            guild_honor = reader.ReadInt32();
            shelf_pieces = reader.ReadInt32();
            action_point = reader.ReadInt32();
            task_point = reader.ReadInt32();

            // The three ids after the amounts are read as loot_id, time_control_id and
            // up_award_id, with the entry id last.
            loot_id = reader.ReadInt32();

            time_control_id = reader.ReadInt32();
            up_award_id = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10066;
        }
    }
}
