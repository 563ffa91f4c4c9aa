/*
 * Reads a single unlock layer value followed by the inherited id; the two reads must stay in this
 * order.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class ElementUnlockTemplate : Template
    {
        public int unlockLayer;

        public override void Load(IOctetsReader reader)
        {
            unlockLayer = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.ElementUnlockTemplateDef;
        }
    }
}
