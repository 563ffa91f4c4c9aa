/*
 * Loads a list of per-quality rows, each with a resolve factor, a money type and a money factor.
 * The list is an Int32 count followed by a Boolean presence flag per row. Present rows are created
 * through MetaFactory.Create and read by ResolveItem.Load, and no id is read after the list.
 */
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class SpellResolveConfig : Config, ILoadable {
        public SpellResolveConfig.ResolveItem[] items;

        public SpellResolveConfig() {
        }

        public override void Load(IOctetsReader reader) {
            this.items = new SpellResolveConfig.ResolveItem[reader.ReadInt32()];
            for (int i = 0; i < this.items.Length; i++) {
                if (reader.ReadBoolean()) {
                    this.items[i] = (SpellResolveConfig.ResolveItem)MetaFactory.Create(10671);
                    this.items[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType() {
            return 10670;
        }

        public sealed class ResolveItem : IMetadata, ILoadable {
            public int quality;

            public float resolve_factor;

            public int money_type;

            public float money_factor;

            public ResolveItem() {
            }

            /// <summary>
            /// Reads an Int32 quality, a Single resolve factor, an Int32 money type and a Single
            /// money factor, in that order.
            /// </summary>
            public void Load(IOctetsReader reader) {
                this.quality = reader.ReadInt32();
                this.resolve_factor = reader.ReadSingle();
                this.money_type = reader.ReadInt32();
                this.money_factor = reader.ReadSingle();
            }

            public ushort GetMetadataType() {
                return 10671;
            }
        }
    }
}
