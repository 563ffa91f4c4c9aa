/*
 * Deserializes a world_times count followed by the entry id, so each record is two consecutive
 * Int32 values.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class ChatTimesTemplate : Template
    {

        public int world_times;

        public override void Load(IOctetsReader reader)
        {
            world_times = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10106;
        }
    }
}
