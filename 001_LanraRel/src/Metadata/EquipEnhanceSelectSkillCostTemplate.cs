/*
 * Loads the cost of selecting an enhancement skill as an Int32 cost type and an Int32 cost value,
 * followed by the template id, read in that order.
 */
using Unique;
using Unique.IO;
using Lua;

namespace Metadata {
    [ExportAttribute(ExportFlags.ABRASAX_META)]
    public sealed class EquipEnhanceSelectSkillCostTemplate : Template, ILoadable {
        public int cost_type;

        public int cost_value;

        public EquipEnhanceSelectSkillCostTemplate() {
        }

        public override void Load(IOctetsReader reader) {
            this.cost_type = reader.ReadInt32();
            this.cost_value = reader.ReadInt32();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10207;
        }
    }
}
