/*
 * Maps item quality to an item level through a list of ConfigItem pairs for each template id. Load
 * reads a count, then for each slot a presence flag and, when it is set, the quality and
 * item_level ints, and finally the id.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class HeirloomItemLevelTemplate : Template, ILoadable
    {
        /// <summary>
        /// One quality-to-level pair, read as quality then item_level.
        /// </summary>
        public sealed class ConfigItem : IMetadata, ILoadable
        {
            public int quality;

            public int item_level;

            public ConfigItem() { }

            public void Load(IOctetsReader reader)
            {
                quality = reader.ReadInt32();

                item_level = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return METADATA_TYPES.HEIRLOOM_ITEM_LEVEL_TEMPLATE_CONFIG_ITEM;
            }
        }

        public ConfigItem[] config_items;

        public HeirloomItemLevelTemplate() { }

        public override void Load(IOctetsReader reader)
        {
            // Slots whose flag is false remain null, so code reading config_items must allow null
            // entries.
            int config_items_size = reader.ReadInt32();
            config_items = new ConfigItem[config_items_size];
            for (int i = 0; i < config_items_size; ++i)
            {
                if (reader.ReadBoolean())
                {
                    config_items[i] = (ConfigItem)MetaFactory.Create(
                        METADATA_TYPES.HEIRLOOM_ITEM_LEVEL_TEMPLATE_CONFIG_ITEM);
                    config_items[i].Load(reader);
                }
            }

            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.HEIRLOOM_ITEM_LEVEL_TEMPLATE;
        }
    }
}
