/*
 * Reads display data for one element: a localized name, two atlas–sprite icon pairs, a skill id,
 * and the core rune's name and description. The inherited id is read last.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class ElementTemplate : Template
    {
        public LocaleText elementName;
        /// <summary>
        /// Each icon pair is read atlas first, then sprite, and the first pair comes before the
        /// second.
        /// </summary>
        public string iconAtlas1;
        public string iconSprite1;
        public string iconAtlas2;
        public string iconSprite2;
        public int skill;
        public LocaleText coreRuneName;
        public LocaleText coreRuneDescription;

        public override void Load(IOctetsReader reader)
        {
            elementName.text = reader.ReadString();
            iconAtlas1 = reader.ReadString();
            iconSprite1 = reader.ReadString();
            iconAtlas2 = reader.ReadString();
            iconSprite2 = reader.ReadString();
            skill = reader.ReadInt32();
            coreRuneName.text = reader.ReadString();
            coreRuneDescription.text = reader.ReadString();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.ElementTemplateDef;
        }
    }
}
