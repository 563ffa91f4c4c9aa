/*
 * Reads two vice-star positions followed by two pet careers, four integers in declaration order.
 * Reports type code 10769, the code its template uses to build it.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class ViceStarCombineSkill : IMetadata, ILoadable
    {
        public int vice_star1_position;
        public int vice_star2_position;
        public int pet1_career;
        public int pet2_career;

        public void Load(Unique.IO.IOctetsReader reader)
        {
            vice_star1_position = reader.ReadInt32();
            vice_star2_position = reader.ReadInt32();
            pet1_career = reader.ReadInt32();
            pet2_career = reader.ReadInt32();
        }

        public ushort GetMetadataType()
        {
            return 10769;
        }
    }
}
