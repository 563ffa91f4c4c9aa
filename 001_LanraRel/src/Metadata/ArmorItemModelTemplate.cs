/*
 * Loads per-gender armor model data from a binary stream in a fixed order. Male model info objects
 * come first, then female model info objects, then male path strings, then female path strings,
 * then the template id. Each list starts with its Int32 length, and each model info entry is also
 * preceded by a Boolean presence flag.
 */
using Unique;
using Unique.IO;

namespace Metadata {
    public sealed class ArmorItemModelTemplate : Template, ILoadable {
        /// <summary>
        /// The three-slot initial arrays here and below only matter before Load runs; Load replaces
        /// each one with an array sized by the count read from the stream.
        /// </summary>
        public WeaponItemTemplate.ModelInfo[] male_model_paths_new = new WeaponItemTemplate.ModelInfo[3];

        public WeaponItemTemplate.ModelInfo[] female_model_paths_new = new WeaponItemTemplate.ModelInfo[3];

        public string[] male_model_paths = new string[3];

        public string[] female_model_paths = new string[3];

        public ArmorItemModelTemplate() {
        }

        public override void Load(IOctetsReader reader) {
            this.male_model_paths_new = new WeaponItemTemplate.ModelInfo[reader.ReadInt32()];
            for (int i = 0; i < this.male_model_paths_new.Length; i++) {
                // A false flag leaves this slot at its default and no model info bytes follow, so
                // the next read is the next element's flag.
                if (reader.ReadBoolean()) {
                    this.male_model_paths_new[i] = (WeaponItemTemplate.ModelInfo)MetaFactory.Create(10781);
                    this.male_model_paths_new[i].Load(reader);
                }
            }

            this.female_model_paths_new = new WeaponItemTemplate.ModelInfo[reader.ReadInt32()];
            for (int j = 0; j < this.female_model_paths_new.Length; j++) {
                if (reader.ReadBoolean()) {
                    this.female_model_paths_new[j] = (WeaponItemTemplate.ModelInfo)MetaFactory.Create(10781);
                    this.female_model_paths_new[j].Load(reader);
                }
            }

            this.male_model_paths = new string[reader.ReadInt32()];
            for (int k = 0; k < this.male_model_paths.Length; k++) {
                this.male_model_paths[k] = reader.ReadString();
            }

            this.female_model_paths = new string[reader.ReadInt32()];
            for (int l = 0; l < this.female_model_paths.Length; l++) {
                this.female_model_paths[l] = reader.ReadString();
            }

            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType() {
            return 10057;
        }
    }
}
