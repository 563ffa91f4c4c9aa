/*
 * Deserializes a sparring opponent entry: career, localized name, a level reduction range, a
 * stats_times float and a list of skill configurations, each holding its own array of skill cores.
 * Nested SkillConfig records are created through MetaFactory with their type code and loaded from
 * the same reader.
 */
using UnityEngine;
using System.IO;
using Unique.IO;

namespace Metadata
{
    public sealed class ArenaSparringTemplate : Template
    {
        public sealed class SkillConfig : IMetadata, ILoadable
        {
            public int[] skill_cores;
            public void Load(IOctetsReader reader)
            {
                skill_cores = new int[reader.ReadInt32()];
                for (int i = 0; i < skill_cores.Length; i++)
                {
                    skill_cores[i] = reader.ReadInt32();
                }
            }

            public ushort GetMetadataType()
            {
                return 10055;
            }
        }

        public int career;
        public LocaleText name;
        public int level_reduction_min;
        public int level_reduction_max;
        public float stats_times;
        public SkillConfig[] skill_configs;

        public override void Load(IOctetsReader reader)
        {
            career = reader.ReadInt32();
            name.text = reader.ReadString();
            level_reduction_min = reader.ReadInt32();
            level_reduction_max = reader.ReadInt32();
            stats_times = reader.ReadSingle();
            // Each skill configuration is guarded by a presence flag; a false flag leaves a null
            // slot, and the id is only read after the whole list.
            skill_configs = new SkillConfig[reader.ReadInt32()];
            for (int i = 0; i < skill_configs.Length; i ++)
            {
                if (reader.ReadBoolean())
                {
                    skill_configs[i] = (SkillConfig)MetaFactory.Create(10055);
                    skill_configs[i].Load(reader);
                }
            }
            id = reader.ReadInt32();
        }
        public override ushort GetMetadataType()
        {
            return 10054;
        }
    }
}
