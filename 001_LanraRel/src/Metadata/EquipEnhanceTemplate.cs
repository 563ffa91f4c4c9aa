/*
 * Loads one equipment enhancement step for a location. The stream holds the level and grade, the
 * role level and stair requirements, two lists of costs, and attribute and skill group ids, ending
 * with the template id. Both cost lists use the EquipEnhanceCost type and the same layout: an
 * Int32 count, then a Boolean presence flag per cost.
 */
using Unique;
using Unique.IO;
using Lua;

namespace Metadata {
    [ExportAttribute(ExportFlags.ABRASAX_META)]
    public sealed class EquipEnhanceTemplate : Template, ILoadable {
        public int location;

        public int level;

        public int grade;

        public int role_level_requirement;

        public int stair_requirement;

        /// <summary>
        /// Both cost arrays start empty rather than null, so code reading them before Load sees
        /// zero costs. Load then replaces them with arrays sized by the stream.
        /// </summary>
        public EquipEnhanceTemplate.EquipEnhanceCost[] levelUpCost = new EquipEnhanceTemplate.EquipEnhanceCost[0];

        public EquipEnhanceTemplate.EquipEnhanceCost[] gradeUpCost = new EquipEnhanceTemplate.EquipEnhanceCost[0];

        public int attribute_group_id;

        public int skill_group_id;

        public EquipEnhanceTemplate() {
        }

        public override void Load(IOctetsReader reader) {
            this.location = reader.ReadInt32();
            this.level = reader.ReadInt32();
            this.grade = reader.ReadInt32();
            this.role_level_requirement = reader.ReadInt32();
            this.stair_requirement = reader.ReadInt32();
            this.levelUpCost = new EquipEnhanceTemplate.EquipEnhanceCost[reader.ReadInt32()];
            for (int i = 0; i < this.levelUpCost.Length; i++) {
                if (reader.ReadBoolean()) {
                    this.levelUpCost[i] = (EquipEnhanceTemplate.EquipEnhanceCost)MetaFactory.Create(10213);
                    this.levelUpCost[i].Load(reader);
                }
            }

            // The grade-up list is read right after the level-up list, so swapping these two
            // blocks would exchange the two sets of costs.
            this.gradeUpCost = new EquipEnhanceTemplate.EquipEnhanceCost[reader.ReadInt32()];
            for (int j = 0; j < this.gradeUpCost.Length; j++) {
                if (reader.ReadBoolean()) {
                    this.gradeUpCost[j] = (EquipEnhanceTemplate.EquipEnhanceCost)MetaFactory.Create(10213);
                    this.gradeUpCost[j].Load(reader);
                }
            }

            this.attribute_group_id = reader.ReadInt32();
            this.skill_group_id = reader.ReadInt32();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10212;
        }

        public sealed class EquipEnhanceCost : IMetadata, ILoadable {
            public int cost_type;

            public int cost_value;

            public EquipEnhanceCost() {
            }

            /// <summary>
            /// Reads two Int32 values, type then amount. A null entry in either cost array means
            /// its presence flag was false.
            /// </summary>
            public void Load(IOctetsReader reader) {
                this.cost_type = reader.ReadInt32();
                this.cost_value = reader.ReadInt32();
            }

            public ushort GetMetadataType() {
                return 10213;
            }
        }
    }
}
