/*
 * Loads an attribute group for equipment enhancement as a two-level tree, followed by the template
 * id. The outer level is a list of career configs, and each career config holds a career mask and
 * a list of stat type/value pairs. Both levels use the same layout: an Int32 count, then a Boolean
 * presence flag per element. Nested objects are made by MetaFactory.Create before their own Load
 * reads the bytes that follow.
 */
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class EquipEnhanceAttrGroupTemplate : Template, ILoadable {
        public EquipEnhanceAttrGroupTemplate.CareerConfig[] career_configs;

        public EquipEnhanceAttrGroupTemplate() {
        }

        public override void Load(IOctetsReader reader) {
            this.career_configs = new EquipEnhanceAttrGroupTemplate.CareerConfig[reader.ReadInt32()];
            for (int i = 0; i < this.career_configs.Length; i++) {
                // All bytes of one career config, including its whole stat list, are consumed
                // before the next presence flag here is read.
                if (reader.ReadBoolean()) {
                    this.career_configs[i] = (EquipEnhanceAttrGroupTemplate.CareerConfig)MetaFactory.Create(10204);
                    this.career_configs[i].Load(reader);
                }
            }

            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10203;
        }

        public sealed class StatItem : IMetadata, ILoadable {
            public int stat_type;

            public float stat_value;

            public StatItem() {
            }

            /// <summary>
            /// Reads an Int32 stat type followed by a Single value. StatItem has no presence flag
            /// of its own; that flag is read by CareerConfig.Load.
            /// </summary>
            public void Load(IOctetsReader reader) {
                this.stat_type = reader.ReadInt32();
                this.stat_value = reader.ReadSingle();
            }

            public ushort GetMetadataType() {
                return 10205;
            }
        }

        public sealed class CareerConfig : IMetadata, ILoadable {
            public int career_mask;

            public EquipEnhanceAttrGroupTemplate.StatItem[] stats;

            public CareerConfig() {
            }

            public void Load(IOctetsReader reader) {
                this.career_mask = reader.ReadInt32();
                this.stats = new EquipEnhanceAttrGroupTemplate.StatItem[reader.ReadInt32()];
                for (int i = 0; i < this.stats.Length; i++) {
                    if (reader.ReadBoolean()) {
                        this.stats[i] = (EquipEnhanceAttrGroupTemplate.StatItem)MetaFactory.Create(10205);
                        this.stats[i].Load(reader);
                    }
                }
            }

            public ushort GetMetadataType() {
                return 10204;
            }
        }
    }
}
