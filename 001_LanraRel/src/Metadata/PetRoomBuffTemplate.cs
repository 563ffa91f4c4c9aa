/*
 * Fills one pet room buff record from the stream: three Int32 values, a localized string and
 * finally the record id, in that fixed order.
 */
using System.Security.Cryptography;
using Unique.IO;

namespace Metadata
{
    public sealed class PetRoomBuffTemplate : Template, ILoadable
    {
        public int light_pos;
        public int pet_career;
        public int skill_id;
        public LocaleText description;

        public PetRoomBuffTemplate()
        {
        }
        #region ILoadable implementation

        public override void Load(IOctetsReader reader)
        {
            this.light_pos = reader.ReadInt32();
            this.pet_career = reader.ReadInt32();
            this.skill_id = reader.ReadInt32();
            this.description.text = reader.ReadString();
            // id is the last value in the stream; moving this read shifts every value before it.
            this.id = reader.ReadInt32();
        }
        
        public override ushort GetMetadataType()
        {
            return 10517;
        }
        #endregion
    }
}
