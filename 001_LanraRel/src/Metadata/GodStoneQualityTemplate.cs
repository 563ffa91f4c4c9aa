/*
 * Reads a record of quality tiers: each tier holds money values and a counted list of required
 * items. It also offers a static helper that finds the highest tier for a given record. Load nests
 * two levels of presence-flagged arrays, creating each element through MetaFactory.Create with its
 * own type code. GetMaxQuality reads whatever MetadataManager holds for the id and does not load
 * anything itself.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GodStoneQualityTemplate : Template, ILoadable
    {
        public QualityItem[] quality_items;

        public GodStoneQualityTemplate()
        {
        }

        /// <summary>
        /// Returns the largest quality among non-null tiers, or 0 when the id is 0, the template is
        /// missing, or the tier array is null or empty. For example, tiers with quality 1, 3 and 2
        /// give 3.
        /// </summary>
        public static int GetMaxQuality(int god_stone_id)
        {
            if (god_stone_id != 0)
            {
                GodStoneQualityTemplate template = MetadataManager.Instance.GetTemplate<GodStoneQualityTemplate>(god_stone_id);
                if (template != null && template.quality_items != null)
                {
                    // Because the scan starts at 0, tiers with zero or negative quality never
                    // raise the result. A record holding only such tiers returns 0, the same as
                    // "not found".
                    int maxQuality = 0;
                    QualityItem[] qualityItems = template.quality_items;
                    foreach (var item in qualityItems)
                    {
                        if (item != null && item.quality > maxQuality)
                        {
                            maxQuality = item.quality;
                        }
                    }
                    return maxQuality;
                }
            }
            return 0;
        }

        public override void Load(IOctetsReader reader)
        {
            // Slots with a false presence flag stay null, which is why GetMaxQuality checks each
            // item for null.
            this.quality_items = new GodStoneQualityTemplate.QualityItem[reader.ReadInt32()];
            for (int i = 0; i < this.quality_items.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.quality_items[i] = (GodStoneQualityTemplate.QualityItem)MetaFactory.Create(10292);
                    this.quality_items[i].Load(reader);
                }
            }
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10290;
        }

        /// <summary>
        /// One required item, read as an id and a count.
        /// </summary>
        public sealed class NeedItem : IMetadata, ILoadable
        {
            public int item_id;

            public int item_num;

            public NeedItem()
            {
            }

            public void Load(IOctetsReader reader)
            {
                this.item_id = reader.ReadInt32();
                this.item_num = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10291;
            }
        }

        public sealed class QualityItem : IMetadata, ILoadable
        {
            public int quality;

            public int money_type;

            public int money_value;

            public NeedItem[] need_items;

            public QualityItem()
            {
            }

            public void Load(IOctetsReader reader)
            {
                this.quality = reader.ReadInt32();
                this.money_type = reader.ReadInt32();
                this.money_value = reader.ReadInt32();
                // Nested inside each tier, using the same count-then-flagged-element layout. A
                // null slot means its flag was false.
                this.need_items = new GodStoneQualityTemplate.NeedItem[reader.ReadInt32()];
                for (int i = 0; i < this.need_items.Length; i++)
                {
                    if (reader.ReadBoolean())
                    {
                        this.need_items[i] = (GodStoneQualityTemplate.NeedItem)MetaFactory.Create(10291);
                        this.need_items[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType()
            {
                return 10292;
            }
        }
    }
}
