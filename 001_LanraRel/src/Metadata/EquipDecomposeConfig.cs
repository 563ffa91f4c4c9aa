/*
 * Loads a list of equipment decomposition rows. Each row pairs an item id, a level range, a
 * quality and an equipment grade with a money type and amount. The list is an Int32 count followed
 * by a Boolean presence flag per row; present rows are created through MetaFactory.Create and then
 * read by ConfigItem.Load. As with the other configs, no id is read after the list.
 */
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class EquipDecomposeConfig : Config, ILoadable {
        public EquipDecomposeConfig.ConfigItem[] config_items;

        public EquipDecomposeConfig() {
        }

        public override void Load(IOctetsReader reader) {
            this.config_items = new EquipDecomposeConfig.ConfigItem[reader.ReadInt32()];
            for (int i = 0; i < this.config_items.Length; i++) {
                if (reader.ReadBoolean()) {
                    this.config_items[i] = (EquipDecomposeConfig.ConfigItem)MetaFactory.Create(10202);
                    this.config_items[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType() {
            return 10201;
        }

        public sealed class ConfigItem : IMetadata, ILoadable {
            public int item_id;

            public int item_level_min;

            public int item_level_max;

            public int quality;

            public int equip_grade;

            public int money_type;

            public int money_value;

            public ConfigItem() {
            }

            /// <summary>
            /// Reads seven Int32 values in declaration order. A row whose presence flag in the
            /// outer list was false contributes no bytes and stays null.
            /// </summary>
            public void Load(IOctetsReader reader) {
                this.item_id = reader.ReadInt32();
                this.item_level_min = reader.ReadInt32();
                this.item_level_max = reader.ReadInt32();
                this.quality = reader.ReadInt32();
                this.equip_grade = reader.ReadInt32();
                this.money_type = reader.ReadInt32();
                this.money_value = reader.ReadInt32();
            }

            public ushort GetMetadataType() {
                return 10202;
            }
        }
    }
}
