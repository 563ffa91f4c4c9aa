/*
 * Holds one vice-star level row: three scalars, a flagged list of CostItem entries, and two float
 * lists. It follows MainStarLevelStat's layout, but it has no require_player_level field and
 * stores multipliers as raw floats, not StatUp objects.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class ViceStarLevelStat : IMetadata, ILoadable
    {
        public int vice_star_level;
        public float critical_chance;
        public int critical_to_level;
        public List<CostItem> costItems = new List<CostItem>(3);
        public List<float> player_stats_multi = new List<float>(3);
        public List<float> pet_stats_multi = new List<float>(3);

        public void Load(Unique.IO.IOctetsReader reader)
        {
            vice_star_level = reader.ReadInt32();
            critical_chance = reader.ReadSingle();
            critical_to_level = reader.ReadInt32();
            // CostItem slots follow the count-and-flag pattern, so absent entries stay null. A
            // reused list is cleared first.
            int count = reader.ReadInt32();
            if (costItems == null)
            costItems = new List<CostItem>(count);
            else
            costItems.Clear();
            for (int i = 0; i < count; i++)
            {
                costItems.Add(default(CostItem));
                if (reader.ReadBoolean())
                {
                    costItems[i] = MetaFactory.Create(10155) as CostItem;
                    costItems[i].Load(reader);
                }
            }
            // The float lists carry a count but no presence flags, so count 3 reads exactly three
            // floats. Each list is reused, or created with that count as its capacity.
            int count1 = reader.ReadInt32();
            if (player_stats_multi == null)
            player_stats_multi = new List<float>(count1);
            else
            player_stats_multi.Clear();
            for (int i = 0; i < count1; i++)
            {
                player_stats_multi.Add(default(float));
                player_stats_multi[i] = (reader.ReadSingle());
            }
            int count2 = reader.ReadInt32();
            if (pet_stats_multi == null)
            pet_stats_multi = new List<float>(count2);
            else
            pet_stats_multi.Clear();
            for (int i = 0; i < count2; i++)
            {
                pet_stats_multi.Add(default(float));
                pet_stats_multi[i] = (reader.ReadSingle());
            }
        }

        public ushort GetMetadataType()
        {
            return 10771;
        }
    }
}
