/*
 * Gives Lua one static surface over stage progress, rewards and unit actions. Progress rests on
 * two checks. IsCompleted treats a stage as done when its stored grade for a difficulty is above
 * zero. IsPreStagesCompleted treats a stage as unlocked when every prerequisite listed in its
 * template is done. The scans over the main level list and the current, former and prior-former
 * stage tests are built from these, experience helpers walk the ExpConfig table of per-level
 * costs, and the remaining members forward to the stage, unit, scene and UI managers.
 */
using UnityEngine;
using System.Collections.Generic;

using Client.Stages;
using Client.StageUnits;
using Client.UI.Controller;
using Lua;
using Unique;

using Metadata;
using Unique.StageUnits;
using Unique.Skill;
using Unique.Scene;

namespace Client {
	/// <summary>
	/// Properties read the stage manager on each access, so they reflect whichever stage is current
	/// or last at that moment.
	/// </summary>
	[Wrappable]
    public static class GameStageUtility
    {
        public static LevelDifficulty       CurrentDifficulty   { get { return GameStageManager.Instance.CurrentDifficulty; } }


        public static int                   CurrentStageID      { get { return GameStageManager.Instance.CurrentStageID; } }

        public static int                   CurrentLevel        { get { return GameStageManager.Instance.CurrentLevel; } }

        public static LevelDifficulty       LastDifficulty      { get { return GameStageManager.Instance.LastStage.difficulty; } }
        
        public static int                   LastStageID         { get { return GameStageManager.Instance.LastStage.stageID; } }

        /// <summary>
        /// Play time, grade and interrupt flag come from the current stage data; Grade exposes its
        /// enum as an int.
        /// </summary>
        public static float                 PlayTime            { get { return GameStageManager.Instance.CurrentStageData.PlayTime; } }

        public static int                   Grade               { get { return (int)GameStageManager.Instance.CurrentStageData.Grade; } }

        public static bool                  Interrupted         { get { return GameStageManager.Instance.CurrentStageData.Interrupt; } }

        /// <summary>
        /// Non-positive IDs count as completed, so a prerequisite entry with ID 0 never blocks.
        /// Otherwise the stage needs a stored record with a grade above zero at the difficulty,
        /// which is cast from int.
        /// </summary>
        public static bool IsCompleted(int stageID, int difficulty)
		{
            if (stageID <= 0)
            {
                return true;
            }

            CompletedStageData cs;
            return GameStageManager.Instance.GetCompletedStatus(stageID, out cs) && cs.GetGrade((LevelDifficulty)difficulty) > 0;
		}

        /// <summary>
        /// Every prerequisite is checked at its own listed difficulty. A missing template counts as
        /// locked, and a null or empty prerequisite list counts as unlocked.
        /// </summary>
        public static bool IsPreStagesCompleted(int stageID, int difficulty)
		{
            ClientStageTemplate template = GetClientStageTemplate(stageID, difficulty);
            if (template == null)
            {
                return false;
            }

            if (template.preStages == null)
            {
                return true;
            }

            for (int index = 0; index < template.preStages.Length; ++index)
            {
                if(!IsCompleted(template.preStages[index].stageID, template.preStages[index].difficulty))
                {
                    return false;
                }
            }

            return true;
		}

        /// <summary>
        /// The cast requires the manager's level collection to be a List&lt;int&gt; at runtime.
        /// </summary>
        public static List<int> MainLevels()
        {
            return (List<int>)GameStageManager.Instance.MainLevels;
        }

        public static List<int> SectionLevelNums()
        {
            return (List<int>)GameStageManager.Instance.SectionLevelNums;
        }

        public static ClientStageTemplate GetClientStageTemplate(int stageID, int difficulty)
        {
            return GameStageManager.Instance.GetClientStageTemplate(stageID, (LevelDifficulty)difficulty);
        }

        public static int GetClientStageTemplateId(int stageID, int difficulty)
        {
            return GameStageManager.Instance.GetClientStageTemplateId(stageID, (LevelDifficulty)difficulty);
        }

        public static int[] GetStarAchievements(int stageID, int difficulty)
        {
            ClientStageTemplate template = GetClientStageTemplate(stageID, difficulty);
            // Null when no template exists for the stage and difficulty.
            return template != null ? template.starAchievements : null;
        }

        /// <summary>
        /// Returns a list on every path, empty when the template is missing; each LocaleText is
        /// converted to string as it is added.
        /// </summary>
        public static List<string> GetAchievementTexts(int stageID, int difficulty)
        {
            List<string> achievementTexts = new List<string>();

            ClientStageTemplate template = GetClientStageTemplate(stageID, difficulty);
            if (template != null)
            {
                foreach (LocaleText text in template.achievementTexts)
                {
                    achievementTexts.Add(text);
                }
            }

            return achievementTexts;
        }

        public static void SendFightTotalDetails()
        {
            Game.Instance.NetSend.Send_FightTotalDetails();
        }

        public static void RequestPreCompleteCurrentStage()
        {
            GameStageManager.Instance.RequestPreCompleteCurrentStage();
        }

        public static void RequestCompleteCurrentStage(bool interrupt)
        {
            GameStageManager.Instance.RequestCompleteCurrentStage(interrupt);
        }

        public static void UpdateResult(bool interrupt)
        {
            GameStageManager.Instance.CurrentStageData.UpdateResult(interrupt);
        }

        /// <summary>
        /// Sets a static field of UISequenceTextController, so the value is shared by the class
        /// rather than one instance.
        /// </summary>
        public static void SetUISequenceTextHorizontalMiddle(float f)
        {
            UISequenceTextController._baseHorizontalMiddle = f;
        }

        /// <summary>
        /// Null when the stage has no completion record.
        /// </summary>
        public static CompletedStageData GetCompletedStatus(int stageID)
        {
            CompletedStageData completeStageData;
            return GameStageManager.Instance.GetCompletedStatus(stageID, out completeStageData) ? completeStageData : null;
        }

        /// <summary>
        /// Only the found flag is returned; the info itself is discarded.
        /// </summary>
        public static bool HasRareMonster(int stageID, LevelDifficulty difficulty)
        {
            GameStageUnitManager.RareMonsterInfo rareMonsterInfo;
            return GameStageUnitManager.Instance.GetRareMonster(stageID, difficulty, out rareMonsterInfo);
        }

        /// <summary>
        /// Packs the rare monster info into three ints in a fixed order: stage ID, difficulty,
        /// target stage ID.
        /// </summary>
        public static int[] GetRareMonsterInfo()
        {
            GameStageUnitManager.RareMonsterInfo rareMonsterInfo = GameStageUnitManager.Instance.GetRareMonsterInfo();
            return new int[] { rareMonsterInfo.stageID, (int)rareMonsterInfo.difficulty, rareMonsterInfo.targetStageID };
        }

        /// <summary>
        /// A missing template gives an empty name here and -1 in GetMonsterPetExtendCareer below.
        /// </summary>
        public static string GetMonsterName(int npcTemplateID)
        {
            NPCTemplate npcTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(npcTemplateID);
            return npcTemplate != null ? npcTemplate.present.Name : string.Empty;
        }

        public static int GetMonsterPetExtendCareer(int npcTemplateID)
        {
            NPCTemplate npcTemplate = MetadataManager.Instance.GetTemplate<NPCTemplate>(npcTemplateID);
            return npcTemplate != null ? npcTemplate.extendPetCareer : -1;
        }

        public static void ApplyLightRender(int value)
        {
            SceneManager.Instance.ApplyLightRender(value);
        }

        /// <summary>
        /// Walks the level list backwards and returns the stage ID, not the index, of the last
        /// listed stage completed at this difficulty, or -1 when none is. With levels 101, 102, 103
        /// and only 101 and 102 completed, the result is 102.
        /// </summary>
        public static int GetMaxCompletedStageID(LevelDifficulty difficulty, List<int> levels = null)
        {
            levels = levels ?? MainLevels();
            int maxCompletedStageIndex = -1;
            for (int index = levels.Count - 1; index >= 0; --index)
            {
                var completedStageData = GameStageManager.Instance.GetCompletedStatus(levels[index]);
                if (completedStageData != null && completedStageData.GetGrade(difficulty) > 0)
                {
                    maxCompletedStageIndex = levels[index];
                    break;
                }
            }

            return maxCompletedStageIndex;
        }

        /// <summary>
        /// Returns the template of the last listed stage whose prerequisites are done, which may
        /// already be completed; null when no listed stage is unlocked.
        /// </summary>
        public static ClientStageTemplate GetMaxUnlockTemplate(LevelDifficulty difficulty, List<int> levels = null)
        {
            levels = levels ?? MainLevels();
            for (int index = levels.Count - 1; index >= 0; --index)
            {
                if (IsPreStagesCompleted(levels[index], (int)difficulty))
                {
                    return GetClientStageTemplate(levels[index], (int)difficulty);
                }
            }
            return null;
        }

        /// <summary>
        /// Walks forwards and returns the first listed stage that is unlocked but not completed, or
        /// -1. With levels 101, 102, 103, where 101 is completed and 102's prerequisites are met,
        /// the result is 102.
        /// </summary>
        public static int GetMaxUnlockButNotCompletedStageID(LevelDifficulty difficulty)
        {
            List<int> levels = MainLevels();
            int maxCompletedStageIndex = -1;
            for (int index = 0; index < levels.Count; ++index)
            {
                bool isPreStagesCompleted = IsPreStagesCompleted(levels[index], (int)difficulty);
                if(isPreStagesCompleted)
                {
                    var completedStageData = GameStageManager.Instance.GetCompletedStatus(levels[index]);
                    if (completedStageData == null || completedStageData.GetGrade(difficulty) <= 0)
                    {
                        maxCompletedStageIndex = levels[index];
                        break;
                    }
                }
            }

            return maxCompletedStageIndex;
        }

        /// <summary>
        /// Counts completed star achievements, but only for stages completed at this difficulty.
        /// Only the first min(starAchievements, achievementTexts) entries are checked, so three
        /// star IDs with two texts count at most two stars for that stage.
        /// </summary>
        public static int LevelsObtainedStars(List<int> levels, LevelDifficulty difficulty)
        {
            int result = 0;
            for (int index = 0; index < levels.Count; ++index)
            {
                var template = GetClientStageTemplate(levels[index], (int)difficulty);
                if (template != null)
                {
                    var completedStageData = GameStageManager.Instance.GetCompletedStatus(levels[index]);
                    var achievementCount = Mathf.Min(template.starAchievements.Length, template.achievementTexts.Length);
                    if (completedStageData != null && completedStageData.GetGrade(difficulty) > 0)
                    {
                        for (int idx = 0; idx < achievementCount; ++idx)
                        {
                            int achievement = template.starAchievements[idx];
                            if (completedStageData.IsAchievementCompleted(difficulty, achievement))
                            {
                                result++;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Destroys monsters and pets by their type masks.
        /// </summary>
        public static void DestroyAllMonsters()
        {
            GameStageUnitManager.Instance.DestroyStageUnit(StageUnit.MASK_MONSTER);
            GameStageUnitManager.Instance.DestroyStageUnit(StageUnit.MASK_PET);
        }

        /// <summary>
        /// Visits monster-type units and makes each living summoned monster whose master is the
        /// host player kill itself through Suicide, rather than destroying it directly.
        /// </summary>
        public static void KillMonstersSummonedByHostPlayer()
        {
            List<int> objTypes = new List<int>();
            objTypes.Add(StageUnit.MASK_MONSTER);
            GameStageUnitManager.Instance.IterateTransformObjects(objTypes, (Unique.ITransformObject transformObject) =>
            {
                SummonedMonster summonedMonster = transformObject as SummonedMonster;
                if (null != summonedMonster && summonedMonster.GetMaster() == GameStageUnitManager.Instance.HostPlayer && !AIHelper.GetCharacter(summonedMonster).IsDead())
                {
                    summonedMonster.Suicide();
                }

                return true;
            });
        }

        /// <summary>
        /// The current stage is the first unlocked but uncompleted main level; each call rescans
        /// the main level list.
        /// </summary>
        public static bool IsCurrentStage(int stage, int difficulty)
        {
            int stageId = GetMaxUnlockButNotCompletedStageID((LevelDifficulty)difficulty);

            return stageId == stage;
        }

        /// <summary>
        /// True when one of the stage's direct prerequisites is the current stage, that is, this
        /// stage is one step ahead. A stage without a template or prerequisites gives false.
        /// </summary>
        public static bool IsFormerCurrentStage(int stage, int difficulty)
        {
            ClientStageTemplate template = GetClientStageTemplate(stage, difficulty);
            if (template == null)
            {
                return false;
            }

            if (template.preStages == null)
            {
                return false;
            }

            for (int index = 0; index < template.preStages.Length; ++index)
            {
                if (IsCurrentStage(template.preStages[index].stageID, template.preStages[index].difficulty))
                {
                    return true;
                }
            }

            return false;
        }

        public static void SetEnteredSecretRoom()
        {
            GameStageManager.Instance.CurrentStageData.EnteredSecretRoom = true;
        }

        public static bool GetEnteredSecretRoom()
        {
            return GameStageManager.Instance.CurrentStageData.EnteredSecretRoom;
        }

        /// <summary>
        /// The same test two steps back: true when a prerequisite of one of this stage's
        /// prerequisites is current. Prerequisites without a template or without their own
        /// prerequisites are skipped.
        /// </summary>
        public static bool IsPrevFormerCurrentStage(int stage, int difficulty)
        {
            ClientStageTemplate template = GetClientStageTemplate(stage, difficulty);
            if (template == null)
            {
                return false;
            }

            if (template.preStages == null)
            {
                return false;
            }

            for (int index = 0; index < template.preStages.Length; ++index)
            {
                var preTemplate = GetClientStageTemplate(template.preStages[index].stageID, template.preStages[index].difficulty);
                if (preTemplate == null)
                {
                    continue;
                }
                if (preTemplate.preStages == null)
                {
                    continue;
                }
                for (int idx = 0; idx < preTemplate.preStages.Length; ++idx)
                {
                    if (IsCurrentStage(preTemplate.preStages[idx].stageID, preTemplate.preStages[idx].difficulty))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static PlayerInfoContainer GetLastBattlePartners()
        {
            return GameStageManager.Instance.battlePartners;
        }

        /// <summary>
        /// Returns how many levels the experience covers from currentLevel, as a fraction. With
        /// costs 100 at level 1 and 200 at level 2, exp 150 from level 1 gives 1 + 50/200 = 1.25.
        /// At a level whose cost is infinite, the leftover adds 0 and the loop ends.
        /// </summary>
        public static float CalcLevelProgress(int exp, int currentLevel)
        {
            float result = 0;
            float rest = exp;
            while (true)
            {
                float needed = CalcExpNeeded2LevelUpAtCurrentLevel(currentLevel);
                if (rest < needed)
                {
                    result += rest / needed;
                    break;
                }
                ++currentLevel;
                rest -= needed;
                result++;
            }
            return result;
        }

        /// <summary>
        /// Converts the 1-based level to a table index and spends exp level by level while it
        /// covers the next cost. It returns the reached 1-based level, capped at the table length.
        /// With costs 100 and 200, level 1 and exp 250 leave 150 after the first step, which is
        /// below 200, so the result is 2.
        /// </summary>
        public static int CalcDestLevel(int currentLevel, int exp)
        {
            ExpConfig expConfig = MetadataManager.Instance.GetConfig<ExpConfig>();

            currentLevel -= 1;
            for (; currentLevel < expConfig.items.Length; ++currentLevel)
            {
                if (exp < expConfig.items[currentLevel].expNeeded2Levelup)
                {
                    break;
                }
                exp -= expConfig.items[currentLevel].expNeeded2Levelup;
            }

            return Mathf.Min(expConfig.items.Length, currentLevel + 1);
        }

        /// <summary>
        /// Cost to leave the given 1-based level, read from items[level - 1]. It is 0 when the
        /// config is missing or the level is below 1, and infinity once the level reaches the table
        /// length.
        /// </summary>
        public static float CalcExpNeeded2LevelUpAtCurrentLevel(int level)
        {
            ExpConfig expConfig = MetadataManager.Instance.GetConfig<ExpConfig>();
            float result = 0;
            if (expConfig != null)
            {
                result += level >= 1
                    ? level < expConfig.items.Length ? expConfig.items[level - 1].expNeeded2Levelup : float.PositiveInfinity
                    : 0;
            }

            return result;
        }

        /// <summary>
        /// Returns 0 when the loot config is not loaded.
        /// </summary>
        public static int CalcExpGained(int stageID)
        {
            int result = 0;
            StageLootConfig stageLootConfig = MetadataManager.Instance.GetConfig<StageLootConfig>();
            if (stageLootConfig != null)
            {
                result += stageLootConfig.GetStageExp(stageID);
            }

            return result;
        }

        /// <summary>
        /// Only closing the pause window is counted.
        /// </summary>
        public static void OnOpenPauseWindow(bool open)
        {
            if (!open)
            {
                GameStageManager.Instance.ChangeNamedCounter(GameStageManager.NamedCounter.ClosePauseWindow, 1);
            }
        }

        public static void OnSkillEnterTraining()
        {
            GameStageManager.Instance.ChangeNamedCounter(GameStageManager.NamedCounter.SkillWindow, 1);
        }

        /// <summary>
        /// Start or Stop is posted as a command with argument 0.
        /// </summary>
        public static void StartStageTimer(bool start)
        {
            StageCountdownTimer.PostCommand(start ? StageCountdownTimer.Command.Start : StageCountdownTimer.Command.Stop, 0);
        }

        /// <summary>
        /// A grade above zero marks the current stage as completed, the same rule IsCompleted
        /// applies to stored records.
        /// </summary>
        public static bool IsStageComplete()
        {
            return GameStageManager.Instance.CurrentStageData.GetGrade() > 0;
        }

        /// <summary>
        /// Like GetMaxUnlockButNotCompletedStageID, but works over any level list and returns the
        /// template; null when every unlocked listed stage is already completed.
        /// </summary>
        public static ClientStageTemplate CalNextUnlock(LevelDifficulty difficulty, List<int> levels = null)
        {
            levels = levels ?? MainLevels();
            for (int index = 0; index < levels.Count; ++index)
            {
                bool isPreStagesCompleted = IsPreStagesCompleted(levels[index], (int)difficulty);
                if (isPreStagesCompleted)
                {
                    var completedStageData = GameStageManager.Instance.GetCompletedStatus(levels[index]);
                    if (completedStageData == null || completedStageData.GetGrade(difficulty) <= 0)
                    {
                        return GetClientStageTemplate(levels[index], (int)difficulty);
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Does nothing when there is no current stage data.
        /// </summary>
        public static void LevelTimeToggle(bool value) {
            var stageData = GameStageManager.Instance.CurrentStageData;
            if (stageData != null)
                stageData.PauseTimer = value;
        }

        /// <summary>
        /// The drop ID is looked up first as normal monster metadata and then as a monster birth
        /// point.
        /// </summary>
        public static bool IsSecretRoomLoot(int dropID)
        {
            var group = _GetGroupByDropID(dropID);
            return IsSecreRoomGroup(group);
        }

        public static bool IsSecretRoomLoot_Server(int dropID)
        {
            var group = _GetGroupByDropID(dropID);
            return IsSecreRoomGroup_Server(group);
        }

        /// <summary>
        /// Returns -1 when neither lookup finds metadata; -1 is in neither group list, so such
        /// drops are not secret-room loot.
        /// </summary>
        private static int _GetGroupByDropID(int dropID)
        {
            int group = -1;
            var meta = GameStageManager.Instance.CurrentStage.template.GetStageUnitMetadata(StageUnitMetadataType.NormalMonster, dropID);
            if (meta != null)
            {
                group = meta.group;
            }
            else
            {
                meta = GameStageManager.Instance.CurrentStage.template.GetStageUnitMetadata(StageUnitMetadataType.MonsterBirthPoint, dropID);
                if (meta != null)
                {
                    group = meta.group;
                }
            }
            return group;
        }

        /// <summary>
        /// The client list accepts one more group, 10099, than the server list below.
        /// </summary>
        public static bool IsSecreRoomGroup(int group)
        {
            return (group == 10011 || group == 10012 || group == 10013 || group == 10014 || group == 10099);
        }

        public static bool IsSecreRoomGroup_Server(int group)
        {
            return (group == 10011 || group == 10012 || group == 10013 || group == 10014);
        }

        /// <summary>
        /// Does nothing when the headboard controller is not registered.
        /// </summary>
        public static void RefreshAllNpcTriggerButton()
        {
            var aioHeadboardUIController = GameUIControllerManager.Instance.GetController<UINpcHeadboardController>();
            if (aioHeadboardUIController != null)
                aioHeadboardUIController.RefreshAllNpcTriggerButton();
        }
    }
}
