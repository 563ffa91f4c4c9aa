/*
 * Loads one row of enhancement data made of five Int32 fields: two levels, a grade requirement and
 * the ids of an attribute group and a skill group. The template id follows, and everything is read
 * in declaration order.
 */
using Unique;
using Unique.IO;
using Lua;

namespace Metadata {
    [ExportAttribute(ExportFlags.ABRASAX_META)]
    public sealed class EquipEnhanceSymTemplate : Template, ILoadable {
        public int sym_level;

        public int level;

        public int grade_requirement;

        public int attribute_group_id;

        public int skill_group_id;

        public EquipEnhanceSymTemplate() {
        }

        public override void Load(IOctetsReader reader) {
            this.sym_level = reader.ReadInt32();
            this.level = reader.ReadInt32();
            this.grade_requirement = reader.ReadInt32();
            this.attribute_group_id = reader.ReadInt32();
            this.skill_group_id = reader.ReadInt32();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10211;
        }
    }
}
