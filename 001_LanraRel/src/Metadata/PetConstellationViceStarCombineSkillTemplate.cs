/*
 * Reads a count-prefixed list of ViceStarCombineSkill entries into matches, then the id. Each
 * entry sits behind a presence flag and is built with code 10769.
 */
using System.Collections.Generic;
using Unique.IO;

namespace Metadata
{
    public sealed class PetConstellationViceStarCombineSkillTemplate : Template, ILoadable
    {
        public List<ViceStarCombineSkill> matches = new List<ViceStarCombineSkill>();

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            int count = reader.ReadInt32();
            if (matches == null)
            matches = new List<ViceStarCombineSkill>(count);
            else
            matches.Clear();
            for (int i = 0; i < count; i++)
            {
                // Adding null before checking the flag keeps matches[i] valid for the Load call,
                // and leaves null wherever the flag is false.
                matches.Add(default(ViceStarCombineSkill));
                if (reader.ReadBoolean())
                {
                    matches[i] = MetaFactory.Create(10769) as ViceStarCombineSkill;
                    matches[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10496;
        }
    }
}
