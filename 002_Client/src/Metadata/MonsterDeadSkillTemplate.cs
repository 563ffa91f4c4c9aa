/*
 * Loads an array of SkillID entries, then the inherited id. Each array slot has its own presence
 * flag and stays null when the flag is false.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class MonsterDeadSkillTemplate : Template, ILoadable
    {
        public SkillID[] deadskills;

        public override void Load(IOctetsReader reader)
        {
            this.deadskills = new SkillID[reader.ReadInt32()];
            for (int i = 0; i < this.deadskills.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.deadskills[i] = (SkillID)MetaFactory.Create(10639);
                    this.deadskills[i].Load(reader);
                }
            }
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10411;
        }
    }
}
