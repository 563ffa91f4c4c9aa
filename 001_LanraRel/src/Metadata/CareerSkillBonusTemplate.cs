/*
 * Holds one float bonus for each template id; the stream gives the bonus first and the id after
 * it.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class CareerSkillBonusTemplate : Template, ILoadable
    {
        public float bonus;

        public CareerSkillBonusTemplate() { }

        public override void Load(IOctetsReader reader)
        {
            bonus = reader.ReadSingle();
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return METADATA_TYPES.CAREER_SKILL_BONUS_TEMPLATE;
        }
    }
}
