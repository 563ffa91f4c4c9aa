/*
 * Holds chat settings whose initializers, 20 recent contacts and a radio play speed of 40, apply
 * only until Load overwrites both from the stream.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class ChatConfig : Config
    {
        public int maxRecentContacts = 20;
        public float radioPlaySpeed = 40;

        public override void Load(IOctetsReader reader)
        {
            maxRecentContacts = reader.ReadInt32();
            radioPlaySpeed = reader.ReadSingle();
        }

        public override ushort GetMetadataType()
        {
            return 10101;
        }
    }
}
