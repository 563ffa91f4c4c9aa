/*
 * Holds one main-star level row. Load reads four scalars, then three length-prefixed lists: cost
 * items and two StatUp lists, each filled by the same pattern. The order of reads in Load is the
 * stream layout. GetMetadataType returns 10373, the code PetConstellationMainStarTemplate passes
 * to MetaFactory.Create to build this class.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class MainStarLevelStat : IMetadata, ILoadable
    {
        public int main_star_level;
        public float critical_chance;
        public int critical_to_level;
        public int require_player_level;
        public List<CostItem> costItems = new List<CostItem>(1);
        public List<StatUp> player_stats = new List<StatUp>(3);
        public List<StatUp> pet_stats = new List<StatUp>(3);

        public void Load(Unique.IO.IOctetsReader reader)
        {
            main_star_level = reader.ReadInt32();
            critical_chance = reader.ReadSingle();
            critical_to_level = reader.ReadInt32();
            require_player_level = reader.ReadInt32();
            // A list that already exists is cleared and reused; a null list is created with the
            // read count as its capacity. A count of zero leaves the list empty.
            int count = reader.ReadInt32();
            if (costItems == null)
            costItems = new List<CostItem>(count);
            else
            costItems.Clear();
            for (int i = 0; i < count; i++)
            {
                // A placeholder is added before the presence flag is read, so index i always
                // exists. For a count of 2 with flags true then false, the list ends as [loaded
                // item, null].
                costItems.Add(default(CostItem));
                if (reader.ReadBoolean())
                {
                    costItems[i] = MetaFactory.Create(10155) as CostItem;
                    costItems[i].Load(reader);
                }
            }
            int count1 = reader.ReadInt32();
            if (player_stats == null)
            player_stats = new List<StatUp>(count1);
            else
            player_stats.Clear();
            for (int i = 0; i < count1; i++)
            {
                player_stats.Add(default(StatUp));
                if (reader.ReadBoolean())
                {
                    player_stats[i] = MetaFactory.Create(10689) as StatUp;
                    player_stats[i].Load(reader);
                }
            }
            int count2 = reader.ReadInt32();
            if (pet_stats == null)
            pet_stats = new List<StatUp>(count2);
            else
            pet_stats.Clear();
            for (int i = 0; i < count2; i++)
            {
                pet_stats.Add(default(StatUp));
                if (reader.ReadBoolean())
                {
                    pet_stats[i] = MetaFactory.Create(10689) as StatUp;
                    pet_stats[i].Load(reader);
                }
            }
        }

        public ushort GetMetadataType()
        {
            return 10373;
        }
    }
}
