/*
 * Reads the vice-star positions as a count-prefixed list of ViceStarPosition entries, then the id.
 * Each position loads its own list of ViceStarLevelStat rows, so one call walks three levels of
 * nesting before it reaches the id.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class PetConstellationViceStarTemplate : Template, ILoadable
    {
        public List<ViceStarPosition> vice_star_positions = new List<ViceStarPosition>(6);

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            int count = reader.ReadInt32();
            if (vice_star_positions == null)
            vice_star_positions = new List<ViceStarPosition>(count);
            else
            vice_star_positions.Clear();
            for (int i = 0; i < count; i++)
            {
                // The list is reused across loads, and Clear keeps its capacity of at least 6. A
                // null list is recreated with the read count.
                vice_star_positions.Add(default(ViceStarPosition));
                if (reader.ReadBoolean())
                {
                    vice_star_positions[i] = MetaFactory.Create(10772) as ViceStarPosition;
                    vice_star_positions[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10497;
        }
    }
}
