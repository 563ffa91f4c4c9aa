/*
 * Reads one vice-star position as a count-prefixed list of ViceStarLevelStat rows, each behind a
 * presence flag and built with code 10771. No id is read. Type code 10772 is what its template
 * passes to MetaFactory to build it.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class ViceStarPosition : IMetadata, ILoadable
    {
        public List<ViceStarLevelStat> vice_star_level_stats = new List<ViceStarLevelStat>();

        public void Load(Unique.IO.IOctetsReader reader)
        {
            int count = reader.ReadInt32();
            if (vice_star_level_stats == null)
            vice_star_level_stats = new List<ViceStarLevelStat>(count);
            else
            vice_star_level_stats.Clear();
            for (int i = 0; i < count; i++)
            {
                // The null placeholder keeps indexes aligned, so vice_star_level_stats[i] matches
                // the i-th row in the stream even when earlier rows are absent.
                vice_star_level_stats.Add(default(ViceStarLevelStat));
                if (reader.ReadBoolean())
                {
                    vice_star_level_stats[i] = MetaFactory.Create(10771) as ViceStarLevelStat;
                    vice_star_level_stats[i].Load(reader);
                }
            }
        }

        public ushort GetMetadataType()
        {
            return 10772;
        }
    }
}
