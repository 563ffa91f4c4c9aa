/*
 * Maps each stage usage (complete, failed, achievement) to the sub-achievement types it may use.
 * The lists are built once in the static constructor and read through GetOptions. Each list starts
 * with None; the achievement list has 18 types, completion 12 and failure 7, with failure limited
 * to kill, time, death and monster group checks.
 */
using System.Collections.Generic;

namespace Client.Achievement
{
    public static class ClientAchievementUsageType
    {
        /// <summary>
        /// Explicit values 0 to 2; each one has a list in _groups.
        /// </summary>
        public enum UsageType
        {
            StageComplete = 0,
            StageFaild = 1,
            StageAchievement = 2,
        }

        /// <summary>
        /// Filled once by the static constructor and not changed afterwards.
        /// </summary>
        private static Dictionary<UsageType, ClientSubAchievementType[]> _groups;

        /// <summary>
        /// Runs before the first GetOptions call, so the lookup is always populated; the order
        /// inside each array is the order callers receive.
        /// </summary>
        static ClientAchievementUsageType()
        {
             _groups = new Dictionary<UsageType, ClientSubAchievementType[]>();
            _groups.Add(UsageType.StageComplete,
            new ClientSubAchievementType[]
            {
                ClientSubAchievementType.None,
                ClientSubAchievementType.KillMonster_TemplateID_Count,
                ClientSubAchievementType.EnterArea_ID_Count,
                ClientSubAchievementType.KillMonster_ID,
                ClientSubAchievementType.TimeExceed_Length,
                ClientSubAchievementType.HostPlayerDead,
                ClientSubAchievementType.Receive_Skill_CountLess,
                ClientSubAchievementType.Receive_Skill_DamageValueLess,
                ClientSubAchievementType.DrinkPotion_CountLess,
                ClientSubAchievementType.AIAchievement_CounterID,
                ClientSubAchievementType.Monster_GroupID_AliveCountLess,
                ClientSubAchievementType.Monster_GroupID_DeadCountLess , 
            });

            _groups.Add(UsageType.StageFaild,
            new ClientSubAchievementType[]
            {
                ClientSubAchievementType.None,
                ClientSubAchievementType.KillMonster_TemplateID_Count,
                ClientSubAchievementType.KillMonster_ID,
                ClientSubAchievementType.TimeExceed_Length,
                ClientSubAchievementType.HostPlayerDead,
                ClientSubAchievementType.Monster_GroupID_AliveCountLess,
                ClientSubAchievementType.Monster_GroupID_DeadCountLess, 
            });
            
            _groups.Add(UsageType.StageAchievement,
            new ClientSubAchievementType[]
            {
                ClientSubAchievementType.None,
                ClientSubAchievementType.KillMonster_TemplateID_Count,
                ClientSubAchievementType.EnterArea_ID_Count,
                ClientSubAchievementType.ReceiveDamage_CountLess,
                ClientSubAchievementType.KillMonster_ID,
                ClientSubAchievementType.CompleteStory_ID, 
                ClientSubAchievementType.CompleteStageGrade_Type,
                ClientSubAchievementType.ReceivedDamege_ValueLess,
                ClientSubAchievementType.TimeExceed_Length,
                ClientSubAchievementType.TimeLess_Length,
                ClientSubAchievementType.HostPlayerDead,
                ClientSubAchievementType.Receive_Skill_CountLess,
                ClientSubAchievementType.Receive_Skill_DamageValueLess,
                ClientSubAchievementType.DrinkPotion_CountLess,
                ClientSubAchievementType.AIAchievement_CounterID,
                ClientSubAchievementType.Monster_GroupID_AliveCountLess ,
                ClientSubAchievementType.HostPlayerShock_CountLess,
                ClientSubAchievementType.EncounterPlayer,
            });
        }

        /// <summary>
        /// Returns the stored array itself, so changing its entries changes them for every later
        /// caller; a value outside the three enum members throws KeyNotFoundException.
        /// </summary>
        public static ClientSubAchievementType[] GetOptions(UsageType type)
        {
            return _groups[type];
        }
    }
}
