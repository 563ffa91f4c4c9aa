/*
 * Reads three active-point integers in order, point1 to point3, then the id. Reports type code
 * 10495; no lists or presence flags are involved.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class PetConstellationViceStarActiveTemplate : Template, ILoadable
    {
        public int vice_star_active_point1;
        public int vice_star_active_point2;
        public int vice_star_active_point3;

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            vice_star_active_point1 = reader.ReadInt32();
            vice_star_active_point2 = reader.ReadInt32();
            vice_star_active_point3 = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10495;
        }
    }
}
