/*
 * Holds a stage difficulty's affix count and a table of CharacterDataGain entries, and picks the
 * entry that applies to a given NPC. GetGainData classifies the NPC with GetMetadataMonsterType
 * and then returns the first gain whose monsterType matches.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class LevelDifficultyData : ILoadable, IMetadata
    {
        // Fields
        public int affixCount;
        public CharacterDataGain[] gain;

        // Methods
        public LevelDifficultyData()
        {
            this.gain = new CharacterDataGain[0];
        }

        /// <summary>
        /// Returns null when the gain array is empty or no entry matches. If several entries share
        /// a monster type, only the earliest is ever returned.
        /// </summary>
        public CharacterDataGain GetGainData(NPCTemplate template)
        {
            MetadataMonsterType metadataMonsterType = GetMetadataMonsterType(template);

            for (int i = 0; i < this.gain.Length; i++)
            {
                // A slot left null by Load is skipped before its monsterType is read.
                if (this.gain[i] != null && this.gain[i].monsterType == metadataMonsterType)
                {
                    return this.gain[i];
                }
            }

            return null;
        }

        private static MetadataMonsterType GetMetadataMonsterType(NPCTemplate template)
        {
            // Affixes take priority over the monster type: an NPC with AffixCount 2 maps to Affix
            // even when its MonsterType is BOSS. Any MonsterType not named in the switch falls
            // back to Monster.
            MetadataMonsterType monsterType = MetadataMonsterType.Monster;
            if (template.attribute.AffixCount > 0)
            {
                monsterType = MetadataMonsterType.Affix;
            }
            else
            {
                switch (template.attribute.MonsterType)
                {
                    case MonsterType.BOSS:
                        monsterType = MetadataMonsterType.BOSS;
                        break;

                    case MonsterType.Cheast:
                        monsterType = MetadataMonsterType.Cheast;
                        break;

                    case MonsterType.Breakable:
                        monsterType = MetadataMonsterType.Breakable;
                        break;
                }
            }
            return monsterType;
        }

        public void Load(IOctetsReader reader)
        {
            this.affixCount = reader.ReadInt32();
            // Each slot is preceded by its own presence flag, and a false flag leaves that slot
            // null.
            this.gain = new CharacterDataGain[reader.ReadInt32()];
            for (int i = 0; i < this.gain.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.gain[i] = (CharacterDataGain)MetaFactory.Create(10094);
                    this.gain[i].Load(reader);
                }
            }
        }

        public ushort GetMetadataType()
        {
            return 10354;
        }
    }
}
