/*
 * Holds the price list for enchant types and a static lookup over the loaded config. Each
 * PriceItem gives the enchant type, a localized name and description, a money type and price, and
 * a required item with its count. GetPriceItem fetches the config from MetadataManager and scans
 * price_items in order.
 */
using System;

using Unique.IO;

namespace Metadata
{
    public sealed class EnchantPriceConfig : Config, ILoadable
    {
        public sealed class PriceItem : IMetadata, ILoadable
        {
            public int enchant_type;
            public LocaleText enchant_name;
            public int money_type;
            public int price;
            public int require_item_id;
            public int require_item_count;

            public LocaleText enchant_description;

            public PriceItem() { }

            public void Load(IOctetsReader reader)
            {
                enchant_type = reader.ReadInt32();
                // Only the text field of each LocaleText is filled; the name and the description
                // sit at separate positions in the stream.
                enchant_name.text = reader.ReadString();
                money_type = reader.ReadInt32();
                price = reader.ReadInt32();
                require_item_id = reader.ReadInt32();
                require_item_count = reader.ReadInt32();
                enchant_description.text = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return METADATA_TYPES.ENCHANT_PRICE_CONFIG_PRICE_ITEM;
            }

        }

        public PriceItem[] price_items;
        public EnchantPriceConfig() { }

        /// <summary>
        /// Returns the first item whose enchant_type matches. A missing config or an unmatched type
        /// writes a message to standard error and returns null, so callers must check for null.
        /// </summary>
        public static PriceItem GetPriceItem(int enchant_type)
        {
            EnchantPriceConfig config = MetadataManager.Instance.GetConfig<EnchantPriceConfig>(false);
            if (config != null)
            {
                foreach (PriceItem item in config.price_items)
                {
                    if (enchant_type == item.enchant_type)
                    {
                        return item;
                    }
                }
                Console.Error.WriteLine("EnchantPriceConfig Error: enchant_type = {0}", enchant_type);
            }
            else
            {
                Console.Error.WriteLine("EnchantPriceConfig == null");
            }
            return null;
        }

        public override void Load(IOctetsReader reader)
        {
            // Reads a count first, then a presence flag for each slot and the item when the flag
            // is set; absent slots remain null.
            int price_items_size = reader.ReadInt32();
            price_items = new PriceItem[price_items_size];
            for (int i = 0; i < price_items_size; ++i)
            {
                if (reader.ReadBoolean())
                {
                    price_items[i] = (PriceItem)MetaFactory.Create(
                        METADATA_TYPES.ENCHANT_PRICE_CONFIG_PRICE_ITEM);
                    price_items[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.ENCHANT_PRICE_CONFIG;
        }
    }
}
