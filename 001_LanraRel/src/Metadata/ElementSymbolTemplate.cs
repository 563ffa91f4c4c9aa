/*
 * Reads one element symbol record: its item id, element, level requirement, two stat type–value
 * pairs, and a passive skill with its description, ending with the inherited id.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class ElementSymbolTemplate : Template
    {
        public int itemId;
        public int elementType;
        public int requireLevel;
        public int stat1Type;
        public float stat1Value;
        public int stat2Type;
        public float stat2Value;
        /// <summary>
        /// The passive skill id is read between the second stat value and the description text, so
        /// moving it shifts every later read.
        /// </summary>
        public int passiveSkillId;
        public LocaleText passiveSkillDescription;

        public override void Load(IOctetsReader reader)
        {
            itemId = reader.ReadInt32();
            elementType = reader.ReadInt32();
            requireLevel = reader.ReadInt32();
            stat1Type = reader.ReadInt32();
            stat1Value = reader.ReadSingle();
            stat2Type = reader.ReadInt32();
            stat2Value = reader.ReadSingle();
            passiveSkillId = reader.ReadInt32();
            passiveSkillDescription.text = reader.ReadString();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.ElementSymbolTemplateDef;
        }
    }
}
