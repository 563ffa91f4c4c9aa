/*
 * Looks up how much experience an equipment item of a given quality and level yields, with
 * separate weapon and armor amounts, from a template whose id is the quality. Load reads the
 * level-range rows (an Int32 count, then a Boolean presence flag per row), then the template id.
 * GetEquipFoodExp scans those rows.
 */
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class EquipFoodExpTemplate : Template, ILoadable {
        public EquipFoodExpTemplate.ConfigItem[] config_items;

        public EquipFoodExpTemplate() {
        }

        /// <summary>
        /// Returns the weapon or armor amount of the first row whose inclusive range holds level;
        /// for example, a row with min 1 and max 10 matches both level 1 and level 10. Null rows
        /// are skipped, and the result is 0 when the template is missing or no row matches.
        /// </summary>
        public static int GetEquipFoodExp(int quality, int level, bool isWeapon) {
            EquipFoodExpTemplate template = MetadataManager.Instance.GetTemplate<EquipFoodExpTemplate>(quality);
            if (template != null) {
                if (template.config_items != null) {
                    for (int i = 0; i < template.config_items.Length; i++) {
                        EquipFoodExpTemplate.ConfigItem configItem = template.config_items[i];
                        if (configItem != null && configItem.item_level_max >= level && configItem.item_level_min <= level) {
                            return isWeapon ? configItem.weapon_exp : configItem.armor_exp;
                        }
                    }
                }
            }

            return 0;
        }

        public override void Load(IOctetsReader reader) {
            this.config_items = new EquipFoodExpTemplate.ConfigItem[reader.ReadInt32()];
            for (int i = 0; i < this.config_items.Length; i++) {
                if (reader.ReadBoolean()) {
                    this.config_items[i] = (EquipFoodExpTemplate.ConfigItem)MetaFactory.Create(10217);
                    this.config_items[i].Load(reader);
                }
            }

            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10216;
        }

        public sealed class ConfigItem : IMetadata, ILoadable {
            public int item_level_min;

            public int item_level_max;

            public int armor_exp;

            public int weapon_exp;

            public ConfigItem() {
            }

            public void Load(IOctetsReader reader) {
                this.item_level_min = reader.ReadInt32();
                this.item_level_max = reader.ReadInt32();
                this.armor_exp = reader.ReadInt32();
                this.weapon_exp = reader.ReadInt32();
            }

            public ushort GetMetadataType() {
                return 10217;
            }
        }
    }
}
