/*
 * Maps equipment locations to their slot lists. Load reads config items, each an equip location
 * followed by its slots (name text, mask, icon id); every list uses an Int32 count and a Boolean
 * presence flag per element. The first time GetEquipSlotByLocation finds the config, it builds a
 * static SortedTable keyed by equip location. Later lookups are answered from that table.
 */
using Unique.Collections;
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class EquipSlotConfig : Config, ILoadable {
        public EquipSlotConfig.ConfigItem[] config_items;

        /// <summary>
        /// The table is built once from the config and never rebuilt, so a config loaded after the
        /// first successful build is not reflected here.
        /// </summary>
        private static SortedTable<int, EquipSlotConfig.ConfigItem> _configItemTable;

        public EquipSlotConfig() {
        }

        /// <summary>
        /// Returns null when the config cannot be fetched; the table then stays null, and the next
        /// call tries again. Otherwise the result is whatever the table's GetEx gives for
        /// equipLocation.
        /// </summary>
        public static EquipSlotConfig.ConfigItem GetEquipSlotByLocation(int equipLocation) {
            if (EquipSlotConfig._configItemTable == null) {
                EquipSlotConfig config = MetadataManager.Instance.GetConfig<EquipSlotConfig>(true);
                if (config != null) {
                    EquipSlotConfig._configItemTable = new SortedTable<int, EquipSlotConfig.ConfigItem>();
                    EquipSlotConfig.ConfigItem[] configItems = config.config_items;
                    for (int i = 0; i < configItems.Length; i++) {
                        EquipSlotConfig.ConfigItem configItem = configItems[i];
                        EquipSlotConfig._configItemTable.Add(configItem.equip_location, configItem);
                    }
                }
            }

            if (EquipSlotConfig._configItemTable != null) {
                return EquipSlotConfig._configItemTable.GetEx(equipLocation);
            }

            return null;
        }

        public override void Load(IOctetsReader reader) {
            this.config_items = new EquipSlotConfig.ConfigItem[reader.ReadInt32()];
            for (int i = 0; i < this.config_items.Length; i++) {
                if (reader.ReadBoolean()) {
                    this.config_items[i] = (EquipSlotConfig.ConfigItem)MetaFactory.Create(10227);
                    this.config_items[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType() {
            return 10226;
        }

        [Lua.Wrappable]
        public sealed class Slot : IMetadata, ILoadable {
            public LocaleText name;

            public int mask;

            public string icon_id;

            public Slot() {
            }

            /// <summary>
            /// Reads the name text, then an Int32 mask, then the icon id string.
            /// </summary>
            public void Load(IOctetsReader reader) {
                this.name.text = reader.ReadString();
                this.mask = reader.ReadInt32();
                this.icon_id = reader.ReadString();
            }

            public ushort GetMetadataType() {
                return 10228;
            }
        }

        public sealed class ConfigItem : IMetadata, ILoadable {
            public int equip_location;

            public EquipSlotConfig.Slot[] slots;

            public ConfigItem() {
            }

            public void Load(IOctetsReader reader) {
                this.equip_location = reader.ReadInt32();
                // The location is read before the slot list. It is the key GetEquipSlotByLocation
                // uses for this item.
                this.slots = new EquipSlotConfig.Slot[reader.ReadInt32()];
                for (int i = 0; i < this.slots.Length; i++) {
                    if (reader.ReadBoolean()) {
                        this.slots[i] = (EquipSlotConfig.Slot)MetaFactory.Create(10228);
                        this.slots[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType() {
                return 10227;
            }
        }
    }
}
