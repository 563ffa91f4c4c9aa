/*
 * Holds a skill id together with a group and a weight, read as three Int32 values in the order
 * group, weight, skill id.
 */
namespace Metadata
{
    using Unique.IO;

    /// <summary>
    /// 技能ID
    /// </summary>
    public sealed class SkillID : ILoadable, IMetadata
    {
        public int group;
        public int weight;
        public int skillID;

        public void Load(IOctetsReader reader)
        {
            this.group = reader.ReadInt32();
            this.weight = reader.ReadInt32();
            this.skillID = reader.ReadInt32();
        }

        public ushort GetMetadataType()
        {
            return 10639;
        }
    }
}
