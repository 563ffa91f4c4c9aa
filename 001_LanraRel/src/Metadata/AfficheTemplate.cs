/*
 * Deserializes a notice entry holding a time id, title and content strings, a rank and an isNew
 * integer, with the entry id read after all of them.
 */
using UnityEngine;
using Unique.IO;
namespace Metadata
{
    public sealed class AfficheTemplate : Template
    {
        public int timeId;
        public string title;
        public string content;
        public int rank;
        public int isNew;

        public override void Load(IOctetsReader reader)
        {
            timeId = reader.ReadInt32();
            title = reader.ReadString();
            content = reader.ReadString();
            rank = reader.ReadInt32();
            isNew = reader.ReadInt32();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10017;
        }
    }
}
