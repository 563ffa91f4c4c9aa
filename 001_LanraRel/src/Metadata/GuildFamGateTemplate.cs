/*
 * Reads four integers, a counted list of localized strings, two more integers, and finally the
 * record id.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildFamGateTemplate : Template, ILoadable
    {
        public int gateId;

        public int level;

        public int exp;

        public int energy;

        public LocaleText[] lootDesc;

        public int stageId;

        public int stageDifficulty;

        public GuildFamGateTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.gateId = reader.ReadInt32();
            this.level = reader.ReadInt32();
            this.exp = reader.ReadInt32();
            this.energy = reader.ReadInt32();
            // The string list is a bare count followed by strings, with no presence flags. A count
            // of 0 gives an empty array, and the stage fields follow immediately.
            this.lootDesc = new LocaleText[reader.ReadInt32()];
            for (int i = 0; i < this.lootDesc.Length; i++)
            {
                this.lootDesc[i].text = reader.ReadString();
            }
            this.stageId = reader.ReadInt32();
            this.stageDifficulty = reader.ReadInt32();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10308;
        }
    }
}
