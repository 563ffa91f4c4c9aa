/*
 * Describes an item set whose bonuses differ by career. Load reads a grade name and a series
 * number, then an array of CareerItem entries, each with its own names and an array of Stat
 * bonuses. Array slots whose presence flag is false stay null. GetCareerItem and GetCareerStats
 * pick the first entry whose career_mask shares a bit with the requested career. GetSeries finds a
 * set by id through MetadataManager and returns its series.
 */
using System.IO;
using Lua;

using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class ItemSetTemplate : Template , ILoadable
    {
        public ItemSetTemplate()
        {

        }

        public LocaleText grade;
        public int series;
        public CareerItem[] career_items;
        




        public sealed class Stat : IMetadata , ILoadable
        {
            public Stat()
            {

            }

            public int piece;
            public int stat_type;
            public float stat_value;
            public int skill;

            /// <summary>
            /// The read order must match the record layout; one read out of place shifts every
            /// later value.
            /// </summary>
            public void Load(IOctetsReader reader)
            {
                this.piece = reader.ReadInt32();
                this.stat_type = reader.ReadInt32();
                this.stat_value = reader.ReadSingle();
                this.skill = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10345;
            }

        }

        public sealed class CareerItem : IMetadata , ILoadable
        {
            public CareerItem()
            {

            }

            public int career_mask;
				public LocaleText name;
            public LocaleText prefix;
            public LocaleText postfix;
            public Stat[] stats;
            

			public void Load(IOctetsReader reader) 
			{
							this.career_mask = reader.ReadInt32();
							this.name.text = reader.ReadString();
							this.prefix.text = reader.ReadString();
							this.postfix.text = reader.ReadString();
							// Each stat slot is preceded by a presence flag. A false flag leaves
							// that slot null and consumes nothing more.
							this.stats = new Stat[reader.ReadInt32()];
					for (int i = 0; i < this.stats.Length; i++)
					{
								  if (reader.ReadBoolean()) 
							{
							// 10345 is the value Stat.GetMetadataType returns, so the factory
							// hands back a Stat and the cast holds.
							this.stats[i] = (Stat)MetaFactory.Create(10345);
							this.stats[i].Load(reader);
						}
					}
    		}

            public ushort GetMetadataType()
            {
                return 10344;
            }

        }


        /// <summary>
        /// Example: with entries masked 0x01 and 0x06, career 0x02 returns the second entry's
        /// stats, because 6 &amp; 2 = 2. Career 0 matches nothing. Null comes back when no entry
        /// matches and also when career_items is null.
        /// </summary>
        public Stat[] GetCareerStats(int career)
        {
            if (this.career_items != null)
            {
                foreach (CareerItem item in this.career_items)
                {
                    if (item != null && (item.career_mask & career) != 0)
                    {
                        return item.stats;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same first-match rule as GetCareerStats but returns the whole entry, so callers
        /// also get its name, prefix and postfix.
        /// </summary>
        public CareerItem GetCareerItem(int career)
        {
            if (career_items != null)
            {
                foreach (CareerItem item in career_items)
                {
                    if (item != null && (item.career_mask & career) != 0)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public static int GetSeries(int setId)
        {
            // Id 0 returns 0 without a lookup, and an unknown id also gives 0.
            if (setId != 0)
            {
                ItemSetTemplate template = MetadataManager.Instance.GetTemplate<ItemSetTemplate>(setId);
                if (template != null)
                {
                    return template.series;
                }
            }

            return 0;
        }

			public override void Load(IOctetsReader reader) 
			{
    				this.grade.text = reader.ReadString();
							this.series = reader.ReadInt32();
							// CareerItem slots use the same presence-flag layout as the stats
							// inside them. The id comes last in the record.
							this.career_items = new CareerItem[reader.ReadInt32()];
					for (int i = 0; i < this.career_items.Length; i++)
					{
								  if (reader.ReadBoolean()) 
							{
							this.career_items[i] = (CareerItem)MetaFactory.Create(10344);
							this.career_items[i].Load(reader);
						}
					}
							this.id = reader.ReadInt32();
    		}

        public override ushort GetMetadataType()
        {
            return 10343;
        }

    }

}
