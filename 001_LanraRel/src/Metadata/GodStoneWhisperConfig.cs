/*
 * Reads a counted list of entries, each holding four values keyed by stone id, career and level
 * plus a localized line and a float weight. Load replaces the list wholesale. Each element is
 * preceded by a presence flag and created through MetaFactory.Create with the entry type's own
 * code.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GodStoneWhisperConfig : Config, ILoadable
    {
        /// <summary>
        /// Starts empty, so code iterating before Load sees no entries rather than null.
        /// </summary>
        public WhisperConfigItem[] configItems = new WhisperConfigItem[0];

        public GodStoneWhisperConfig()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            // Slots whose flag is false stay null, so iteration over configItems has to skip them.
            this.configItems = new GodStoneWhisperConfig.WhisperConfigItem[reader.ReadInt32()];
            for (int i = 0; i < this.configItems.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.configItems[i] = (GodStoneWhisperConfig.WhisperConfigItem)MetaFactory.Create(10296);
                    this.configItems[i].Load(reader);
                }
            }
        }

        public override ushort GetMetadataType()
        {
            return 10295;
        }

        public sealed class WhisperConfigItem : IMetadata, ILoadable
        {
            public int godStoneID;

            public int career;

            public int level;

            public LocaleText text;

            public float weight;

            public WhisperConfigItem()
            {
            }

            public void Load(IOctetsReader reader)
            {
                this.godStoneID = reader.ReadInt32();
                this.career = reader.ReadInt32();
                this.level = reader.ReadInt32();
                this.text.text = reader.ReadString();
                // The weight is the only float in the entry and is read last. Its position must
                // not move relative to the text.
                this.weight = reader.ReadSingle();
            }

            public ushort GetMetadataType()
            {
                return 10296;
            }
        }
    }
}
