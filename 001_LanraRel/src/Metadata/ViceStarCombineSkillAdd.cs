/*
 * Reads three integers in order: vice_star_level_sum, combine_skill_id_add and
 * combine_passive_skill_id_add. Reports type code 10770 for MetaFactory.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class ViceStarCombineSkillAdd : IMetadata, ILoadable
    {
        public int vice_star_level_sum;
        public int combine_skill_id_add;
        public int combine_passive_skill_id_add;

        public void Load(Unique.IO.IOctetsReader reader)
        {
            vice_star_level_sum = reader.ReadInt32();
            combine_skill_id_add = reader.ReadInt32();
            combine_passive_skill_id_add = reader.ReadInt32();
        }

        public ushort GetMetadataType()
        {
            return 10770;
        }
    }
}
