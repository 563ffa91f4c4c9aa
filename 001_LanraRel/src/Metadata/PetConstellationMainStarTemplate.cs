/*
 * Reads a main-star template as a count-prefixed list of MainStarLevelStat rows, followed by the
 * id. Each row sits behind a presence flag and is loaded by its own class. Absent rows stay null
 * in the list.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class PetConstellationMainStarTemplate : Template, ILoadable
    {
        public List<MainStarLevelStat> main_star_level_stats = new List<MainStarLevelStat>();

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            int count = reader.ReadInt32();
            if (main_star_level_stats == null)
            main_star_level_stats = new List<MainStarLevelStat>(count);
            else
            main_star_level_stats.Clear();
            for (int i = 0; i < count; i++)
            {
                main_star_level_stats.Add(default(MainStarLevelStat));
                if (reader.ReadBoolean())
                {
                    main_star_level_stats[i] = MetaFactory.Create(10373) as MainStarLevelStat;
                    main_star_level_stats[i].Load(reader);
                }
            }
            // id is read only after the whole nested list, so a nested row that reads too few or
            // too many values corrupts it.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10493;
        }
    }
}
