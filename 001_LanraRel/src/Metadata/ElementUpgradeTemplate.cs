/*
 * Reads one upgrade step: a required role level, a stat value and a required particle count, in
 * that order, followed by the inherited id.
 */
using System;
using Unique.IO;

namespace Metadata
{
    [Serializable]
    public sealed class ElementUpgradeTemplate : Template
    {
        public int requireRoleLevel;
        public int statValue;
        public int requireParticleCount;

        public override void Load(IOctetsReader reader)
        {
            requireRoleLevel = reader.ReadInt32();
            statValue = reader.ReadInt32();
            requireParticleCount = reader.ReadInt32();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return (ushort)MetadataType.ElementUpgradeTemplateDef;
        }
    }
}
