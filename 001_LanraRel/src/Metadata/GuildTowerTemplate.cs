/*
 * Reads a tower-stage row: an integer, a 64-bit value, seven integers, two localized texts and a
 * level integer, then the record id.
 */
using Unique.IO;


namespace Metadata
{
    public sealed class GuildTowerTemplate : Template, ILoadable
    {
        public int stageId;

        public long bossHp;

        public int dailyAwardId;

        public int killedAwardId;

        public int firstAwardId;

        public int levelType;

        public int minGuildCoin;

        public int maxGuildCoin;

        public int monsterId;

        public LocaleText name;

        public LocaleText desc;

        public int lv;

        public GuildTowerTemplate()
        {
        }

        public override void Load(IOctetsReader reader)
        {
            this.stageId = reader.ReadInt32();
            // This is the only Int64 read. Reading it as Int32 would misalign every later field by
            // four bytes.
            this.bossHp = reader.ReadInt64();
            this.dailyAwardId = reader.ReadInt32();
            this.killedAwardId = reader.ReadInt32();
            this.firstAwardId = reader.ReadInt32();
            this.levelType = reader.ReadInt32();
            this.minGuildCoin = reader.ReadInt32();
            this.maxGuildCoin = reader.ReadInt32();
            this.monsterId = reader.ReadInt32();
            // Both texts are filled from consecutive stream strings, and the level integer follows
            // them.
            this.name.text = reader.ReadString();
            this.desc.text = reader.ReadString();
            this.lv = reader.ReadInt32();
            base.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10322;
        }
    }
}
