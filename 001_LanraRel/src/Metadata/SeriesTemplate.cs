/*
 * Groups item set ids by career under one series record. Load reads an array of CareerItem
 * entries, each with a career mask, a localized name and a length-prefixed list of set ids. A
 * false presence flag leaves that slot null, and the record id comes last.
 */
using System.IO;

using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class SeriesTemplate : Template , ILoadable
    {
        public SeriesTemplate()
        {

        }

        public CareerItem[] career_items;
        

        public sealed class CareerItem : IMetadata , ILoadable
        {
            public CareerItem()
            {

            }

            public int career_mask;
				public LocaleText name;
            public int[] set_ids;

			public void Load(IOctetsReader reader) 
			{
							this.career_mask = reader.ReadInt32();
							this.name.text = reader.ReadString();
							// Set ids have no presence flags: the count is followed directly by
							// that many integers.
							this.set_ids = new int[reader.ReadInt32()];
					for (int i = 0; i < this.set_ids.Length; i++)
					{
							this.set_ids[i] = reader.ReadInt32();
					}
    		}

            public ushort GetMetadataType()
            {
                return 10623;
            }

        }

			public override void Load(IOctetsReader reader) 
			{
							this.career_items = new CareerItem[reader.ReadInt32()];
					for (int i = 0; i < this.career_items.Length; i++)
					{
								  if (reader.ReadBoolean()) 
							{
							this.career_items[i] = (CareerItem)MetaFactory.Create(10623);
							this.career_items[i].Load(reader);
						}
					}
							this.id = reader.ReadInt32();
    		}

        public override ushort GetMetadataType()
        {
            return 10622;
        }

    }

}
