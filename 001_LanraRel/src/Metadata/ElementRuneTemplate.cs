/*
 * Describes one rune of an element: element, tier, grade and required core-rune level, plus a list
 * of rune variants. Each variant holds a name, skill id, description and icon. Load reads these in
 * that order and reads the inherited id last.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class ElementRuneTemplate : Template
    {
        /// <summary>
        /// Only the text member of each LocaleText field is assigned from the stream.
        /// </summary>
        [Serializable]
        public sealed class RuneDetail : IMetadata, ILoadable
        {
            public LocaleText runeName;
            public int runeSkillId;
            public LocaleText runeDescription;
            public string runeIconAtlas;
            public string runeIconSprite;

            public void Load(IOctetsReader reader)
            {
                runeName.text = reader.ReadString();
                runeSkillId = reader.ReadInt32();
                runeDescription.text = reader.ReadString();
                runeIconAtlas = reader.ReadString();
                runeIconSprite = reader.ReadString();
            }

            public ushort GetMetadataType()
            {
                return (ushort)MetadataType.ElementRuneTemplateDef_runeDetail;
            }
        }

        public int element;
        public int tier;
        public int grade;
        public int requireCoreRuneLevel;
        /// <summary>
        /// The initial size of 2 holds only until Load, which resizes the array from the stream.
        /// Slots whose presence flag is false stay null.
        /// </summary>
        public RuneDetail[] runeDetails = new RuneDetail[2];

        public override void Load(IOctetsReader reader)
        {
            element = reader.ReadInt32();
            tier = reader.ReadInt32();
            grade = reader.ReadInt32();
            requireCoreRuneLevel = reader.ReadInt32();
            runeDetails = new ElementRuneTemplate.RuneDetail[reader.ReadInt32()];
            for (var i = 0; i < runeDetails.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    runeDetails[i] = (RuneDetail)MetaFactory.Create((ushort)MetadataType.ElementRuneTemplateDef_runeDetail);
                    runeDetails[i].Load(reader);
                }
            }
            // The id is the last value of the record, read after all rune details.
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.ElementRuneTemplateDef;
        }
    }
}
