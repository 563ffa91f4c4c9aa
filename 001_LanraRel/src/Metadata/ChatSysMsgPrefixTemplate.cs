/*
 * Deserializes a chat system message prefix entry: an index id, four integer parameters, a
 * localized prefix text and then the entry id, read in that order.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class ChatSysMsgPrefixTemplate : Template
    {

        public int index_id;
        public int param1;
        public int param2;
        public int param3;
        public int param4;
        public LocaleText prefix;

        public override void Load(IOctetsReader reader)
        {
            // index_id is distinct from the inherited id, which is the last value read.
            index_id = reader.ReadInt32();
            param1 = reader.ReadInt32();
            param2 = reader.ReadInt32();
            param3 = reader.ReadInt32();
            param4 = reader.ReadInt32();
            prefix.text = reader.ReadString();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10104;
        }
    }
}
