/*
 * Deserializes career, sex and look integers, a localized name text and then the entry id for one
 * robot record, all in this fixed stream order.
 */
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    public sealed class RankArenaRobotsTemplate : Template
    {
        public int career;
        public int sex;
        public int look;
        public LocaleText name;

        public override void Load(IOctetsReader reader)
        {
            career = reader.ReadInt32();
            sex = reader.ReadInt32();
            look = reader.ReadInt32();
            name.text = reader.ReadString();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10578;
        }
    }
}
