/*
 * Deserializes one activity entry: an atlas name, two sprite names, localized description and name
 * texts, a reward type and the entry id, and reports its own metadata type code.
 */
using UnityEngine;
using Unique.IO;
namespace Metadata
{
    public sealed class ActivityBaseTemplate : Template
    {
        public string atlasName;
        public string normalSpriteName;
        public string pressSpriteName;
        public LocaleText desc;
        public LocaleText name;
        public int rewardType;

        /// <summary>
        /// Fields are read strictly in stream order with the id last; moving any read shifts every
        /// value after it.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            atlasName = reader.ReadString();
            normalSpriteName = reader.ReadString();
            pressSpriteName = reader.ReadString();
            desc.text = reader.ReadString();
            name.text = reader.ReadString();
            rewardType = reader.ReadInt32();
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10006;
        }
    }
}
