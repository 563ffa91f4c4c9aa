/*
 * Reads one max-level record: maxLevel first, then the inherited id, so the field order must match
 * the stream exactly.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class ElementMaxLevelTemplate : Template
    {
        public int maxLevel;

        public override void Load(IOctetsReader reader)
        {
            maxLevel = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.ElementMaxLevelTemplateDef;
        }
    }
}
