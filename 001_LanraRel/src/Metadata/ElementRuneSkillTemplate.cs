/*
 * Reads a count-prefixed list of skill ids from the stream, followed by the inherited id last.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class ElementRuneSkillTemplate : Template
    {
        public int[] skillIds = new int[0];

        public override void Load(IOctetsReader reader)
        {
            // A zero count leaves an empty array, the same as the initializer.
            skillIds = new int[reader.ReadInt32()];
            for (var i = 0; i < skillIds.Length; ++i)
            {
                skillIds[i] = reader.ReadInt32();
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.ElementRuneSkillTemplateDef;
        }
    }
}
