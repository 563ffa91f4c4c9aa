/*
 * Holds a prefix and postfix text pair, read from the stream as two strings followed by the
 * template id, and offers a lookup of that pair by template id.
 */
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class EquipItemRandomStatsTemplate : Template, ILoadable {
        public EquipItemRandomStatsTemplate.Stat stat;

        public EquipItemRandomStatsTemplate() {
        }

        /// <summary>
        /// When no template has this id, returns a Stat whose two texts are empty strings instead
        /// of failing. Stat is a struct, so the caller gets a copy of it.
        /// </summary>
        public static EquipItemRandomStatsTemplate.Stat GetStat(int id) {
            EquipItemRandomStatsTemplate template = MetadataManager.Instance.GetTemplate<EquipItemRandomStatsTemplate>(id);
            return template == null ? new EquipItemRandomStatsTemplate.Stat() {
                prefix = new LocaleText() {
                    text = string.Empty
                },
                postfix = new LocaleText() {
                    text = string.Empty
                }
            } : template.stat;
        }

        public override void Load(IOctetsReader reader) {
            this.stat.Load(reader);
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10218;
        }

        public struct Stat : IMetadata, ILoadable {
            public LocaleText prefix;

            public LocaleText postfix;

            public void Load(IOctetsReader reader) {
                this.prefix.text = reader.ReadString();
                this.postfix.text = reader.ReadString();
            }

            public ushort GetMetadataType() {
                return 10219;
            }
        }
    }
}
