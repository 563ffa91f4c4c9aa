/*
 * Loads an armor item definition. Two armor-specific integers come first in the stream, followed
 * by the same field sequence that EquipItemTemplate.Load reads for an equipment item, ending with
 * the template id. This Load does not call the base Load, so both methods must keep the shared
 * part of the layout in the same order. Otherwise every field after the first difference is read
 * from the wrong bytes.
 */
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class ArmorItemTemplate : EquipItemTemplate, ILoadable {
        public int armor_type;

        public int armor_model_template;

        public ArmorItemTemplate() {
        }

        public override void Load(IOctetsReader reader) {
            this.armor_type = reader.ReadInt32();
            this.armor_model_template = reader.ReadInt32();
            this.equip_type = reader.ReadInt32();
            this.equip_location = reader.ReadInt32();
            // Stats are counted and flagged: an Int32 count, then a Boolean for each entry. A
            // false flag leaves that entry null, with no stat data after it.
            this.stats = new EquipItemTemplate.Stat[reader.ReadInt32()];
            for (int i = 0; i < this.stats.Length; i++) {
                if (reader.ReadBoolean()) {
                    this.stats[i] = (EquipItemTemplate.Stat)MetaFactory.Create(10221);
                    this.stats[i].Load(reader);
                }
            }

            this.passive_skills = new int[reader.ReadInt32()];
            for (int j = 0; j < this.passive_skills.Length; j++) {
                this.passive_skills[j] = reader.ReadInt32();
            }

            this.random_property_id = reader.ReadInt32();
            this.item_set_id = reader.ReadInt32();
            this.max_durability = reader.ReadInt32();
            this.socket_max = reader.ReadInt32();
            this.refine_stat_type1 = reader.ReadInt32();
            // Refine stats come as three type/value pairs, each an Int32 type followed by a Single
            // value.
            this.refine_stat_value1 = reader.ReadSingle();
            this.refine_stat_type2 = reader.ReadInt32();
            this.refine_stat_value2 = reader.ReadSingle();
            this.refine_stat_type3 = reader.ReadInt32();
            this.refine_stat_value3 = reader.ReadSingle();
            this.enchant_type = reader.ReadInt32();
            this.heirloom = reader.ReadBoolean();
            this.equip_grade = reader.ReadInt32();
            this.usable = reader.ReadBoolean();
            // These fields and the ones after them are declared outside this class but filled here
            // in stream order; only the text part of each localized field is assigned.
            this.name.text = reader.ReadString();
            this.description.text = reader.ReadString();
            this.item_type = reader.ReadInt32();
            this.icon_texture_path = reader.ReadString();
            this.model_path = reader.ReadString();
            this.loot_model_path = reader.ReadString();
            this.quality = reader.ReadInt32();
            this.buying_price = reader.ReadInt32();
            this.sellable = reader.ReadBoolean();
            this.selling_price = reader.ReadInt32();
            this.selling_price_type = reader.ReadInt32();
            this.career_mask = reader.ReadInt32();
            this.required_level = reader.ReadInt32();
            this.item_level = reader.ReadInt32();
            this.pile_limit = reader.ReadInt32();
            this.experience_multiplier = reader.ReadSingle();
            this.source_description.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10058;
        }
    }
}
