/*
 * Describes one stage for the client and fills itself from a binary stream. Load reads every field
 * in one fixed sequence. Arrays are stored as an Int32 count followed by the elements, and nested
 * metadata objects sit behind a Boolean presence flag and are built through MetaFactory with the
 * code their type reports from GetMetadataType. Load overwrites most constructor defaults, but
 * difficultyData keeps its default object when its flag is false. The Is*Level helpers classify
 * the stage by its type field, and GetDisplayInfo builds a short label from the stage id and
 * difficulty.
 */
namespace Metadata
{
    using Client.Stages;
    using Lua;
    using System.Runtime.InteropServices;
    using Unique.IO;
    using UnityEngine;

    /// <summary>
    /// 关卡模板实体
    /// </summary>
    [Wrappable]
    public sealed class ClientStageTemplate : Template, ILoadable, IDisplayInfoTemplate
    {
        public int sectionId;

        public int stageID;

        public int difficulty;

        /// <summary>
        /// The Is*Level helpers compare this against ClientStageType values and, in
        /// IsActiviteLevel, against the literal 100.
        /// </summary>
        public int type;

        public int require_level;

        public int level;

        public int main_element;

        public int fire;

        public int ice;

        public int lightning;

        /// <summary>
        /// Prerequisite stages given by id and difficulty. An entry stays null when the stream
        /// marks it absent, so readers must null-check each element.
        /// </summary>
        public StageIdentifier[] preStages;

        public int recommendedLevel;

        public int sweep_requirepower;

        public LocaleText name;

        public LocaleText description;

        public LocaleText descriptionEx;

        public LocaleText activityStageRule;

        public LocaleText bossName;

        public LocaleText bossDescription;

        public LocaleText challengeDescription;

        public LocaleText beastDescription;

        public LocaleText customTimeLeft;

        public bool disablePet;

        public bool disableServitors;

        public bool disableAutoFight;

        public bool hideAutoFight;

        public bool disableAutoFightSpeedUp;

        public string bossIconAtlas;

        public string bossIconSprite;

        public int[] clientSayAchievements;

        public int clockGears;

        public int actionCost;

        public int dailyNum;

        public int resurrectionCount;

        public float bestTime;

        public int remainMonsterCount;

        public int remainMonsterTypeMask;

        public LocaleText remainMonsterName;

        public float timeLimit;

        public int[] completedConditionAchievements;

        public int[] faildConditionAchievements;

        public int[] starAchievements;

        /// <summary>
        /// The constructor allocates three entries, but Load always replaces this with an array
        /// sized by the stream's count. The number of texts therefore comes from the data, not from
        /// the constructor.
        /// </summary>
        public LocaleText[] achievementTexts;

        /// <summary>
        /// Keeps the constructor's empty instance, which has no gain entries, when the stream's
        /// presence flag is false. It is only replaced when the flag is true.
        /// </summary>
        public LevelDifficultyData difficultyData;

        public int[] lootItems;

        public int award_id;

        public int firstCompletedLootStageUnitMetadateID;

        /// <summary>
        /// Starts as three zeroed ids. Load swaps in a new array whose length is read from the
        /// stream.
        /// </summary>
        public int[] healthGlobeIDs;

        public int completedAnimationID;

        public int animTime;

        public Vector3 completedAnimationPosition;

        public Vector3 completedAnimationRotation;

        public AnimPlayType animPlayType;

        /// <summary>
        /// Elements whose presence flag is false remain null after Load.
        /// </summary>
        public StageChaseTarget[] chaseTargets;

        public string loadTipsFilter;

        public int[] firstLootDisIDs;

        public int combatPowerLowerLimit;

        public int disablePassiveCreateSourceMask;

        public bool enableSecretRoom;

        public bool IsActiviteLevel()
        {
            // The stage type is checked against the bare number 100 rather than a ClientStageType
            // member.
            return this.type == 100;
        }

        public bool IsChallegeLevel()
        {
            return this.type == (int)ClientStageType.BattleChallege;
        }

        public bool IsNormalLevel()
        {
            // A stage counts as normal only when its type is one of the main-chain, phase or
            // prologue stage types.
            return this.type == (int)ClientStageType.BattleMainChain || this.type == (int)ClientStageType.BattlePhase || this.type == (int)ClientStageType.BattlePrologue;
        }

        /// <summary>
        /// Each read must match the stream's layout exactly. Adding, removing or reordering one
        /// read shifts every later value, so the writer and this method must change together. A
        /// negative array count makes the array allocation throw OverflowException.
        /// </summary>
        public override void Load(IOctetsReader reader)
        {
            this.sectionId = reader.ReadInt32();
            this.stageID = reader.ReadInt32();
            this.difficulty = reader.ReadInt32();
            this.type = reader.ReadInt32();
            this.require_level = reader.ReadInt32();
            this.level = reader.ReadInt32();
            this.main_element = reader.ReadInt32();
            this.fire = reader.ReadInt32();
            this.ice = reader.ReadInt32();
            this.lightning = reader.ReadInt32();
            this.preStages = new StageIdentifier[reader.ReadInt32()];
            for (int i = 0; i < this.preStages.Length; i++)
            {
                // Every pre-stage slot has its own flag. When the flag is false, nothing else is
                // read for that slot and it stays null.
                if (reader.ReadBoolean())
                {
                    // 10679 equals StageIdentifier.GetMetadataType(), and the cast expects
                    // MetaFactory to return that type for this code. If a type's code changes, the
                    // call sites must change with it.
                    this.preStages[i] = (StageIdentifier)MetaFactory.Create(10679);
                    this.preStages[i].Load(reader);
                }
            }
            this.recommendedLevel = reader.ReadInt32();
            this.sweep_requirepower = reader.ReadInt32();
            // Only the text of each LocaleText is read from the stream. Any other member keeps
            // whatever the constructor gave it.
            this.name.text = reader.ReadString();
            this.description.text = reader.ReadString();
            this.descriptionEx.text = reader.ReadString();
            this.activityStageRule.text = reader.ReadString();
            this.bossName.text = reader.ReadString();
            this.bossDescription.text = reader.ReadString();
            this.challengeDescription.text = reader.ReadString();
            this.beastDescription.text = reader.ReadString();
            this.customTimeLeft.text = reader.ReadString();
            this.disablePet = reader.ReadBoolean();
            this.disableServitors = reader.ReadBoolean();
            this.disableAutoFight = reader.ReadBoolean();
            this.hideAutoFight = reader.ReadBoolean();
            this.disableAutoFightSpeedUp = reader.ReadBoolean();
            this.bossIconAtlas = reader.ReadString();
            this.bossIconSprite = reader.ReadString();
            this.clientSayAchievements = new int[reader.ReadInt32()];
            for (int i = 0; i < this.clientSayAchievements.Length; i++)
            {
                this.clientSayAchievements[i] = reader.ReadInt32();
            }
            this.clockGears = reader.ReadInt32();
            this.actionCost = reader.ReadInt32();
            this.dailyNum = reader.ReadInt32();
            this.resurrectionCount = reader.ReadInt32();
            this.bestTime = reader.ReadSingle();
            this.remainMonsterCount = reader.ReadInt32();
            this.remainMonsterTypeMask = reader.ReadInt32();
            this.remainMonsterName.text = reader.ReadString();
            this.timeLimit = reader.ReadSingle();
            this.completedConditionAchievements = new int[reader.ReadInt32()];
            for (int i = 0; i < this.completedConditionAchievements.Length; i++)
            {
                this.completedConditionAchievements[i] = reader.ReadInt32();
            }
            this.faildConditionAchievements = new int[reader.ReadInt32()];
            for (int i = 0; i < this.faildConditionAchievements.Length; i++)
            {
                this.faildConditionAchievements[i] = reader.ReadInt32();
            }
            this.starAchievements = new int[reader.ReadInt32()];
            for (int i = 0; i < this.starAchievements.Length; i++)
            {
                this.starAchievements[i] = reader.ReadInt32();
            }
            this.achievementTexts = new LocaleText[reader.ReadInt32()];
            for (int i = 0; i < this.achievementTexts.Length; i++)
            {
                // Writes text into each element of the freshly allocated array. The three-entry
                // array from the constructor is discarded.
                this.achievementTexts[i].text = reader.ReadString();
            }
            // The nested LevelDifficultyData reads its own affix count and gain table from the
            // same stream position.
            if (reader.ReadBoolean())
            {
                this.difficultyData = (LevelDifficultyData)MetaFactory.Create(10354);
                this.difficultyData.Load(reader);
            }
            this.lootItems = new int[reader.ReadInt32()];
            for (int i = 0; i < this.lootItems.Length; i++)
            {
                this.lootItems[i] = reader.ReadInt32();
            }
            this.award_id = reader.ReadInt32();
            this.firstCompletedLootStageUnitMetadateID = reader.ReadInt32();
            this.healthGlobeIDs = new int[reader.ReadInt32()];
            for (int i = 0; i < this.healthGlobeIDs.Length; i++)
            {
                this.healthGlobeIDs[i] = reader.ReadInt32();
            }
            this.completedAnimationID = reader.ReadInt32();
            this.animTime = reader.ReadInt32();
            this.completedAnimationPosition = reader.ReadVector3();
            this.completedAnimationRotation = reader.ReadVector3();
            // The UInt16 is cast without a range check, so a value with no named AnimPlayType
            // member is kept as a bare number.
            this.animPlayType = (AnimPlayType)reader.ReadUInt16();
            this.chaseTargets = new StageChaseTarget[reader.ReadInt32()];
            for (int i = 0; i < this.chaseTargets.Length; i++)
            {
                if (reader.ReadBoolean())
                {
                    this.chaseTargets[i] = (StageChaseTarget)MetaFactory.Create(10678);
                    this.chaseTargets[i].Load(reader);
                }
            }
            this.loadTipsFilter = reader.ReadString();
            this.firstLootDisIDs = new int[reader.ReadInt32()];
            for (int i = 0; i < this.firstLootDisIDs.Length; i++)
            {
                this.firstLootDisIDs[i] = reader.ReadInt32();
            }
            this.combatPowerLowerLimit = reader.ReadInt32();
            this.disablePassiveCreateSourceMask = reader.ReadInt32();
            this.enableSecretRoom = reader.ReadBoolean();
            // The inherited id is the last value in the record, after all stage-specific fields.
            this.id = reader.ReadInt32();
        }

        public string GetDisplayInfo()
        {
            // For stageID 1203 and difficulty 2 this gives "1203_NAME:(2)", where NAME is the
            // LevelDifficulty member for 2. A difficulty with no member prints as its number, for
            // example "1203_9:(9)".
            return string.Format("{0}_{1}:({2})", this.stageID, (LevelDifficulty)this.difficulty, this.difficulty);
        }

        public override ushort GetMetadataType()
        {
            return 10138;
        }

        /// <summary>
        /// These are defaults for an unloaded stage. Arrays start empty or fixed-size rather than
        /// null, so callers can iterate them before Load runs. Difficulty, level and
        /// recommendedLevel start at 1, and require_level starts at -1.
        /// </summary>
        public ClientStageTemplate()
        {
            this.sectionId = 1;
            this.difficulty = 1;
            this.require_level = -1;
            this.level = 1;
            this.preStages = new StageIdentifier[0];
            this.recommendedLevel = 1;
            this.sweep_requirepower = 1;
            this.name = default(LocaleText);
            this.description = default(LocaleText);
            this.descriptionEx = default(LocaleText);
            this.activityStageRule = default(LocaleText);
            this.bossName = default(LocaleText);
            this.bossDescription = default(LocaleText);
            this.challengeDescription = default(LocaleText);
            this.beastDescription = default(LocaleText);
            this.customTimeLeft = default(LocaleText);
            this.bossIconAtlas = string.Empty;
            this.bossIconSprite = string.Empty;
            this.clientSayAchievements = new int[0];
            // Load reads each of these values unconditionally, so the defaults here only matter
            // for an instance that is never loaded.
            this.resurrectionCount = 10;
            this.bestTime = 150f;
            this.remainMonsterCount = -1;
            this.remainMonsterTypeMask = -1;
            this.remainMonsterName = default(LocaleText);
            this.timeLimit = -1f;
            this.completedConditionAchievements = new int[0];
            this.faildConditionAchievements = new int[0];
            this.starAchievements = new int[0];
            this.achievementTexts = new LocaleText[3];
            this.difficultyData = new LevelDifficultyData();
            this.healthGlobeIDs = new int[3];
            this.completedAnimationID = -1;
            this.animTime = 10;
            this.chaseTargets = new StageChaseTarget[0];
            this.firstLootDisIDs = new int[0];
        }
    }
}
