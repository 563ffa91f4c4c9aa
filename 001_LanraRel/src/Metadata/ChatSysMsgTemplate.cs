/*
 * Deserializes a system chat message entry: a localized content text, a para integer and three
 * integers named if_main, if_battle and if_insert, then the entry id.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class ChatSysMsgTemplate : Template
    {
        public LocaleText cast_content;
        public int para;
        public int if_main;
        public int if_battle;
        public int if_insert;

        public override void Load(IOctetsReader reader)
        {
            cast_content.text = reader.ReadString();
            para = reader.ReadInt32();
            if_main = reader.ReadInt32();
            if_battle = reader.ReadInt32();
            if_insert = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10105;
        }
    }
}
