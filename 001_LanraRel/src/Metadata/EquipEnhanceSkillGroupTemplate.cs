/*
 * Loads enhancement skill groups as a three-level tree, with the template id read last. The
 * template holds a list of per-career groups, each group holds a list of skill items, and each
 * skill item holds a core value, an int skill array and a float value array. Lists of objects
 * carry an Int32 count and a Boolean presence flag per element.
 */
using Unique;
using Unique.IO;
using Lua;

namespace Metadata {
    [ExportAttribute(ExportFlags.ABRASAX_META)]
    public sealed class EquipEnhanceSkillGroupTemplate : Template, ILoadable {
        /// <summary>
        /// The initial sizes here and in the nested classes (4, 6 and 2) only matter before Load
        /// runs; Load replaces every array with one sized by the count read from the stream.
        /// </summary>
        public EquipEnhanceSkillGroupTemplate.SkillGroupItem[] items = new EquipEnhanceSkillGroupTemplate.SkillGroupItem[4];

        public EquipEnhanceSkillGroupTemplate() {
        }

        public override void Load(IOctetsReader reader) {
            this.items = new EquipEnhanceSkillGroupTemplate.SkillGroupItem[reader.ReadInt32()];
            for (int i = 0; i < this.items.Length; i++) {
                if (reader.ReadBoolean()) {
                    this.items[i] = (EquipEnhanceSkillGroupTemplate.SkillGroupItem)MetaFactory.Create(10209);
                    this.items[i].Load(reader);
                }
            }

            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10208;
        }

        public sealed class SkillItem : IMetadata, ILoadable {
            public int core;

            public int[] skills = new int[2];

            public float[] values = new float[2];

            public SkillItem() {
            }

            public void Load(IOctetsReader reader) {
                this.core = reader.ReadInt32();
                // The skills and values arrays are read with separate counts, so their lengths can
                // differ. For example, a count of 2 skills followed by a count of 1 value leaves
                // values shorter than skills.
                this.skills = new int[reader.ReadInt32()];
                for (int i = 0; i < this.skills.Length; i++) {
                    this.skills[i] = reader.ReadInt32();
                }

                this.values = new float[reader.ReadInt32()];
                for (int i = 0; i < this.values.Length; i++) {
                    this.values[i] = reader.ReadSingle();
                }
            }

            public ushort GetMetadataType() {
                return 10210;
            }
        }

        public sealed class SkillGroupItem : IMetadata, ILoadable {
            public int career;

            public EquipEnhanceSkillGroupTemplate.SkillItem[] skill_items = new EquipEnhanceSkillGroupTemplate.SkillItem[6];

            public SkillGroupItem() {
            }

            public void Load(IOctetsReader reader) {
                // The career is read before the skill item list. A skill item whose flag is false
                // stays null inside skill_items.
                this.career = reader.ReadInt32();
                this.skill_items = new EquipEnhanceSkillGroupTemplate.SkillItem[reader.ReadInt32()];
                for (int i = 0; i < this.skill_items.Length; i++) {
                    if (reader.ReadBoolean()) {
                        this.skill_items[i] = (EquipEnhanceSkillGroupTemplate.SkillItem)MetaFactory.Create(10210);
                        this.skill_items[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType() {
                return 10209;
            }
        }
    }
}
