/*
 * Reads a record holding a counted array of level rows, followed by the record id. Each row
 * carries five integers and then a counted list of attribute-group ids. Rows are created through
 * MetaFactory.Create with the code their GetMetadataType returns, and they fill themselves from
 * the same reader, so the nested layout must match the stream.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GodStoneLevelTemplate : Template, ILoadable
    {
        public LevelItem[] level_items;

        public GodStoneLevelTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // Rows whose presence flag is false stay null, and no bytes are read for them.
            this.level_items = new GodStoneLevelTemplate.LevelItem[reader.ReadInt32()];
            for (int i = 0; i < this.level_items.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.level_items[i] = (GodStoneLevelTemplate.LevelItem)MetaFactory.Create(10288);
                    this.level_items[i].Load(reader);
                }
            }
            // The id is taken only after all rows and their id lists have been consumed.
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10287;
        }

        public sealed class LevelItem : IMetadata, ILoadable
        {
            public int level;

            public int need_role_level;

            public int money_type;

            public int money_value;

            public int god_exp;

            public int[] attr_group_ids;

            public LevelItem()
            {
            }

            public void Load(IOctetsReader reader)
            {
                this.level = reader.ReadInt32();
                this.need_role_level = reader.ReadInt32();
                this.money_type = reader.ReadInt32();
                this.money_value = reader.ReadInt32();
                this.god_exp = reader.ReadInt32();
                // The id list is a bare count followed by that many Int32 values, with no
                // per-element presence flag. A count of 0 yields an empty array.
                this.attr_group_ids = new int[reader.ReadInt32()];
                for (int i = 0; i < this.attr_group_ids.Length; i++)
                {
                    this.attr_group_ids[i] = reader.ReadInt32();
                }
            }

            public ushort GetMetadataType()
            {
                return 10288;
            }
        }
    }
}
