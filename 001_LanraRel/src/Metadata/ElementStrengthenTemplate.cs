/*
 * Reads one strengthening step for an element attribute: the attribute level, a required level, a
 * currency type and amount, two stat type–value pairs, and a description. The inherited id is read
 * last.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class ElementStrengthenTemplate : Template
    {
        public int elementType;
        public int attributeId;
        public int atrributeLevel;
        public int requireLevel;
        public int moneyType;
        public int requireNum;
        /// <summary>
        /// Each stat is an int type code followed by a single value, read as pairs in the order
        /// stat1 then stat2.
        /// </summary>
        public int stat1Type;
        public float stat1Value;
        public int stat2Type;
        public float stat2Value;
        public LocaleText description;

        public override void Load(IOctetsReader reader)
        {
            elementType = reader.ReadInt32();
            attributeId = reader.ReadInt32();
            atrributeLevel = reader.ReadInt32();
            requireLevel = reader.ReadInt32();
            moneyType = reader.ReadInt32();
            requireNum = reader.ReadInt32();
            stat1Type = reader.ReadInt32();
            stat1Value = reader.ReadSingle();
            stat2Type = reader.ReadInt32();
            stat2Value = reader.ReadSingle();
            // Only the text member of description is set.
            description.text = reader.ReadString();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.ElementStrengthenTemplateDef;
        }
    }
}
