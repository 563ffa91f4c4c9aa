/*
 * Records one monster choice for a spawn point: a stage unit type, an NPC template id and an
 * activation rate, read in that order. Load overwrites the constructor's stage unit type default.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class MonsterActivateRate : ILoadable, IMetadata
    {
        // Fields
        public int stageUnitType;
        public int npcTemplateID;
        public float activateRate;

        // Methods
        public MonsterActivateRate()
        {
            this.stageUnitType = 0x42;
        }

        public void Load(IOctetsReader reader)
        {
            this.stageUnitType = reader.ReadInt32();
            this.npcTemplateID = reader.ReadInt32();
            this.activateRate = reader.ReadSingle();
        }

        public ushort GetMetadataType()
        {
            return 10408;
        }
    }
}
