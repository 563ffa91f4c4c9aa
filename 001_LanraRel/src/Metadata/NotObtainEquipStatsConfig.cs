/*
 * Holds per-grade, per-equipment-location ranges for random stat count and gem hole count. Load
 * reads an array of GradeItem entries, each holding an array of LocationItem entries. Every slot
 * at both levels is preceded by a presence flag, and a false flag leaves that slot null. Code
 * walking these arrays has to allow for null slots at either level.
 */
using System.IO;

using Unique;
using Unique.IO;

namespace Metadata
{
    public sealed class NotObtainEquipStatsConfig : Config , ILoadable
    {
        public NotObtainEquipStatsConfig()
        {

        }

        public GradeItem[] grade_items;
        

        public sealed class LocationItem : IMetadata , ILoadable
        {
            public LocationItem()
            {

            }

            public int equip_location;
            public int random_stat_min_count;
            public int random_stat_max_count;
            public int gem_hole_min_count;
            public int gem_hole_max_count;

            /// <summary>
            /// Each min/max pair is stored exactly as read, and Load does not compare them. The
            /// stream must supply the five integers in this order.
            /// </summary>
            public void Load(IOctetsReader reader)
            {
                this.equip_location = reader.ReadInt32();
                this.random_stat_min_count = reader.ReadInt32();
                this.random_stat_max_count = reader.ReadInt32();
                this.gem_hole_min_count = reader.ReadInt32();
                this.gem_hole_max_count = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10428;
            }

        }

        public sealed class GradeItem : IMetadata , ILoadable
        {
            public GradeItem()
            {

            }

            public int grade;
            public LocationItem[] location_items;

            public void Load(IOctetsReader reader)
            {
                this.grade = reader.ReadInt32();
                // A count of zero gives an empty location list rather than null.
                this.location_items = new LocationItem[reader.ReadInt32()];
                for (int i = 0; i < this.location_items.Length; i++)
                {
                    if (reader.ReadBoolean())
                    {
                        // 10428 is LocationItem's own metadata type, which keeps the cast valid.
                        this.location_items[i] = (LocationItem)MetaFactory.Create(10428);
                        this.location_items[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType()
            {
                return 10427;
            }

        }

			public override void Load(IOctetsReader reader) 
			{
							// The outer array of grades uses the same length prefix and per-slot
							// flag layout as the inner location arrays.
							this.grade_items = new GradeItem[reader.ReadInt32()];
					for (int i = 0; i < this.grade_items.Length; i++)
					{
								  if (reader.ReadBoolean()) 
							{
							this.grade_items[i] = (GradeItem)MetaFactory.Create(10427);
							this.grade_items[i].Load(reader);
						}
					}
    		}

        public override ushort GetMetadataType()
        {
            return 10426;
        }

    }

}
