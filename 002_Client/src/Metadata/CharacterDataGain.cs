/*
 * Stores atk, def and hp values for one monster type, loaded from a binary reader.
 */
using Unique.IO;

namespace Metadata
{
    public sealed class CharacterDataGain : ILoadable, IMetadata
    {
        public CharacterDataGain()
        {
            // All three values start at 1 and keep that value only until Load overwrites them.
            this.atk = 1f;
            this.def = 1f;
            this.hp = 1f;
        }
        public void Load(IOctetsReader reader)
        {
            // Read as an unsigned 16-bit number and cast straight to the enum, so a number with no
            // named member still becomes an enum value.
            this.monsterType = (MetadataMonsterType)reader.ReadUInt16();
            this.atk = reader.ReadSingle();
            this.def = reader.ReadSingle();
            this.hp = reader.ReadSingle();
        }

        public ushort GetMetadataType()
        {
            return (ushort)MetaFactory
                .MetaType.
                CharacterDataGain;
        }


        public MetadataMonsterType monsterType;

        public float atk;

        public float def;

        public float hp;
    }
}
