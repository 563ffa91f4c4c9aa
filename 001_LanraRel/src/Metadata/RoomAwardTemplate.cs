/*
 * Fills one room award record from five Int32 values: a room type, a level range, an award id,
 * then the record id.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class RoomAwardTemplate : Template, ILoadable
    {
        public int cRoomType;
        public int level_min;
        public int level_max;
        public int awardId;

        public RoomAwardTemplate()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.cRoomType = reader.ReadInt32();
            this.level_min = reader.ReadInt32();
            this.level_max = reader.ReadInt32();
            this.awardId = reader.ReadInt32();
            // id is the last read. These reads define the stream layout, so changing their order
            // breaks loading.
            this.id = reader.ReadInt32();
        }
        
        public override ushort GetMetadataType()
        {
            return 10598;
        }
        #endregion
    }
}
