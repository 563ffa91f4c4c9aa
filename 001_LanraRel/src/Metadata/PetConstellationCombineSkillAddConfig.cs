/*
 * Reads the ViceStarCombineSkillAdd entries as a Config with no id. Load reads a count, then for
 * each slot a presence flag and, when the flag is set, an entry built by MetaFactory with code
 * 10770.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class PetConstellationCombineSkillAddConfig : Config, ILoadable
    {
        public List<ViceStarCombineSkillAdd> combine_skill_adds = new List<ViceStarCombineSkillAdd>(5);

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            int count = reader.ReadInt32();
            if (combine_skill_adds == null)
            combine_skill_adds = new List<ViceStarCombineSkillAdd>(count);
            else
            combine_skill_adds.Clear();
            for (int i = 0; i < count; i++)
            {
                // The slot is added as null first, so indexes stay aligned with the stream even
                // when the flag is false.
                combine_skill_adds.Add(default(ViceStarCombineSkillAdd));
                if (reader.ReadBoolean())
                {
                    combine_skill_adds[i] = MetaFactory.Create(10770) as ViceStarCombineSkillAdd;
                    combine_skill_adds[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10492;
        }
    }
}
