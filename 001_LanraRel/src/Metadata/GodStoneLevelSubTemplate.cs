/*
 * Reads a record holding a counted array of level rows, each row five integers. The record id
 * comes after the rows. Each row is preceded by a presence flag, and it is created via
 * MetaFactory.Create with its own type code before loading itself.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GodStoneLevelSubTemplate : Template, ILoadable
    {
        public LevelItem[] level_items;

        public GodStoneLevelSubTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // A false flag leaves that row null, so code walking level_items must skip nulls. A
            // negative count makes the allocation throw.
            this.level_items = new GodStoneLevelSubTemplate.LevelItem[reader.ReadInt32()];
            for (int i = 0; i < this.level_items.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.level_items[i] = (GodStoneLevelSubTemplate.LevelItem)MetaFactory.Create(10286);
                    this.level_items[i].Load(reader);
                }
            }
            // The id is read last, after every row, so a partial read leaves id unset.
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10285;
        }

        public sealed class LevelItem : IMetadata, ILoadable
        {
            public int level;

            public int need_role_level;

            public int money_type;

            public int money_value;

            public int god_exp;

            public LevelItem()
            {
            }

            /// <summary>
            /// Five Int32 reads in fixed order. This row layout has no trailing array, unlike
            /// GodStoneLevelTemplate.LevelItem.
            /// </summary>
            public void Load(IOctetsReader reader)
            {
                this.level = reader.ReadInt32();
                this.need_role_level = reader.ReadInt32();
                this.money_type = reader.ReadInt32();
                this.money_value = reader.ReadInt32();
                this.god_exp = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10286;
            }
        }
    }
}
