/*
 * Reads one pet level record: the exp value first, then the inherited id.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class PetUpgradeLevelTemplate : Template
    {
        public int exp;

        public override void Load(IOctetsReader reader)
        {
            exp = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.PetUpgradeLevelTemplateDef;
        }
    }
}
