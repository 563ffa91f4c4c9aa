/*
 * Reads a record holding a counted array of skill rows, followed by the record id. Each row is six
 * integers and is preceded by a presence flag. Rows are built through MetaFactory.Create with the
 * row type's code and then loaded from the same reader.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildTechSkillTemplate : Template, ILoadable
    {
        public SkillConfig[] configs;

        public GuildTechSkillTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // A false flag leaves the slot null, and a negative count makes the allocation throw.
            this.configs = new GuildTechSkillTemplate.SkillConfig[reader.ReadInt32()];
            for (int i = 0; i < this.configs.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.configs[i] = (GuildTechSkillTemplate.SkillConfig)MetaFactory.Create(10314);
                    this.configs[i].Load(reader);
                }
            }
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10313;
        }

        public sealed class SkillConfig : IMetadata, ILoadable
        {
            public int skillId;

            public int contribution;

            public int type1;

            public int value1;

            public int type2;

            public int value2;

            public SkillConfig()
            {
            }

            /// <summary>
            /// Six Int32 reads, ordered as id, contribution, then two type/value pairs.
            /// </summary>
            public void Load(IOctetsReader reader)
            {
                this.skillId = reader.ReadInt32();
                this.contribution = reader.ReadInt32();
                this.type1 = reader.ReadInt32();
                this.value1 = reader.ReadInt32();
                this.type2 = reader.ReadInt32();
                this.value2 = reader.ReadInt32();
            }

            public ushort GetMetadataType()
            {
                return 10314;
            }
        }
    }
}
