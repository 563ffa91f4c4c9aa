/*
 * Reads a list of localized armor type names from a binary stream: an Int32 count, then that many
 * strings, each stored into the text of one array entry.
 */
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class ArmorItemConfig : Config, ILoadable {
        public LocaleText[] armor_type_names;

        public ArmorItemConfig() {
        }

        public override void Load(IOctetsReader reader) {
            this.armor_type_names = new LocaleText[reader.ReadInt32()];
            for (int i = 0; i < this.armor_type_names.Length; i++) {
                this.armor_type_names[i].text = reader.ReadString();
            }
        }

        public override ushort GetMetadataType() {
            return 10056;
        }
    }
}
