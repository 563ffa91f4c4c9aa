/*
 * Reads vice_star_position and then vice_star_active_point as two integers, and reports type code
 * 10768 for MetaFactory.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class ViceStarActiveCondition : IMetadata, ILoadable
    {
        public int vice_star_position;
        public int vice_star_active_point;

        public void Load(Unique.IO.IOctetsReader reader)
        {
            vice_star_position = reader.ReadInt32();
            vice_star_active_point = reader.ReadInt32();
        }

        public ushort GetMetadataType()
        {
            return 10768;
        }
    }
}
