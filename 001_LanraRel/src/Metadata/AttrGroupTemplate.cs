/*
 * Reads one attribute-group record from an IOctetsReader: a counted array of per-career configs,
 * each with its own counted array of stat entries, then the record id. Each array element is
 * preceded by a presence flag. When the flag is false, the slot stays null and no further bytes
 * are consumed for it. Elements are built through MetaFactory.Create with the same type code their
 * GetMetadataType returns, then filled by their own Load. The read order here must therefore match
 * the stream layout exactly.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class AttrGroupTemplate : Template, ILoadable
    {
        public CareerConfig[] career_configs;

        public AttrGroupTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // The count is read first. A count of 0 gives an empty array and goes straight to the
            // id. A negative count makes the array allocation throw.
            this.career_configs = new AttrGroupTemplate.CareerConfig[reader.ReadInt32()];
            for (int i = 0; i < this.career_configs.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.career_configs[i] = (AttrGroupTemplate.CareerConfig)MetaFactory.Create(10061);
                    this.career_configs[i].Load(reader);
                }
            }
            // The id follows all nested data, so it is set only after the whole career table has
            // been consumed.
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10060;
        }

        /// <summary>
        /// One stat entry, read as int, float, int. Changing that order shifts every later value in
        /// the stream.
        /// </summary>
        public sealed class StatItem : IMetadata, ILoadable
        {
            public int stat_type;

            public float stat_value;

            public int main_value;

            public StatItem()
            {
            }

            public void Load(IOctetsReader reader)
            {
                this.stat_type = reader.ReadInt32();
                this.stat_value = reader.ReadSingle();
                this.main_value = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10062;
            }
        }

        public sealed class CareerConfig : IMetadata, ILoadable
        {
            public int career_mask;

            public AttrGroupTemplate.StatItem[] stats;

            public CareerConfig()
            {
            }

            public void Load(IOctetsReader reader)
            {
                this.career_mask = reader.ReadInt32();
                // Same count-then-flagged-elements layout as the outer array, so a null stats slot
                // means its flag was false.
                this.stats = new AttrGroupTemplate.StatItem[reader.ReadInt32()];
                for (int i = 0; i < this.stats.Length; i++)
                {
                    if (reader.ReadBoolean())
                    {
                        this.stats[i] = (AttrGroupTemplate.StatItem)MetaFactory.Create(10062);
                        this.stats[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType()
            {
                return 10061;
            }
        }
    }
}
