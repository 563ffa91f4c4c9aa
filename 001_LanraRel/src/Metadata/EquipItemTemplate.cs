/*
 * Defines and loads the common equipment item record, read from the stream in declaration order
 * with the template id last. It covers type and location, a list of stats, passive skill ids, set
 * and durability values, three refine stat pairs and the base item fields. ArmorItemTemplate
 * extends this class and reads the same sequence after its own two fields, so any change to this
 * order has to be made in both Load methods. Each Stat keeps its two float values in
 * AttributeValueFloat fields behind float properties.
 */
using Unique;
using Unique.IO;
using Lua;

namespace Metadata {
    [Lua.Wrappable]
    public class EquipItemTemplate : ItemBaseTemplate, ILoadable {
        public int equip_type;

        public int equip_location;

        public EquipItemTemplate.Stat[] stats;

        public int[] passive_skills;

        public int random_property_id;

        public int item_set_id;

        public int max_durability;

        public int socket_max;

        public int refine_stat_type1;

        public float refine_stat_value1;

        public int refine_stat_type2;

        public float refine_stat_value2;

        public int refine_stat_type3;

        public float refine_stat_value3;

        public int enchant_type;

        public bool heirloom;

        public int equip_grade;

        public bool usable;

        public EquipItemTemplate() {
        }

        /// <summary>
        /// Stats are read as an Int32 count followed by a Boolean presence flag per entry. A false
        /// flag leaves that stat null, and no stat bytes follow it.
        /// </summary>
        public override void Load(IOctetsReader reader) {
            this.equip_type = reader.ReadInt32();
            this.equip_location = reader.ReadInt32();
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
            // Three refine pairs follow, each an Int32 type and then a Single value.
            this.refine_stat_type1 = reader.ReadInt32();
            this.refine_stat_value1 = reader.ReadSingle();
            this.refine_stat_type2 = reader.ReadInt32();
            this.refine_stat_value2 = reader.ReadSingle();
            this.refine_stat_type3 = reader.ReadInt32();
            this.refine_stat_value3 = reader.ReadSingle();
            this.enchant_type = reader.ReadInt32();
            this.heirloom = reader.ReadBoolean();
            this.equip_grade = reader.ReadInt32();
            this.usable = reader.ReadBoolean();
            // The fields from here on are declared outside this class. Only the text part of name,
            // description and source_description is set.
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
            return 10220;
        }

        /// <summary>
        /// One stat entry: its type plus a delta and a value. Each float is stored as an
        /// AttributeValueFloat and converted to and from float by the properties.
        /// </summary>
        public sealed class Stat : IMetadata, ILoadable {
            private Unique.AttributeValueFloat _state_delta;

            private Unique.AttributeValueFloat _stat_value;

            public int stat_type;

            [ExportAttribute(ExportFlags.ATTRIBUTE_VALUE)]
            public float stat_delta {
                get {
                    return (float)this._state_delta;
                }
                set { this._state_delta = (Unique.AttributeValueFloat)value; }
            }

            [ExportAttribute(ExportFlags.ATTRIBUTE_VALUE)]
            public float stat_value {
                get {
                    return (float)this._stat_value;
                }
                set { this._stat_value = (Unique.AttributeValueFloat)value; }
            }

            public Stat() {
            }

            /// <summary>
            /// Assigning through the properties rather than the backing fields sends each Single
            /// read from the stream through the AttributeValueFloat conversion. The read order is
            /// type, delta, value.
            /// </summary>
            public void Load(IOctetsReader reader) {
                this.stat_type = reader.ReadInt32();
                this.stat_delta = reader.ReadSingle();
                this.stat_value = reader.ReadSingle();
            }

            public ushort GetMetadataType() {
                return 10221;
            }
        }
    }
}
