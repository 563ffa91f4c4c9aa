/*
 * Holds one float bonus for each template id, read from the stream before the id.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class SkillBonusTemplate : Template, ILoadable
    {
        public float bonus;

        public SkillBonusTemplate() { }

        public override void Load(IOctetsReader reader)
        {
            bonus = reader.ReadSingle();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.SKILL_BONUS_TEMPLATE;
        }
    }
}
