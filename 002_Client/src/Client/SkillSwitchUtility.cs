/*
 * Maps a skill ID to a replacement based on the character's current state, using a switch template
 * looked up by the original ID. Switch entries are tried in list order, and the first whose
 * conditions all pass supplies the new ID. With no template or no passing entry, the original ID
 * comes back. Conditions compare the character's FSM state, a mark flag or its pose index, and an
 * except flag can invert each one.
 */
using UnityEngine;
using Metadata;

namespace Client
{
    /// <summary>
    /// 技能替换类
    /// </summary>
    public static class SkillSwitchUtility
    {
        #region 技能替换
        /// <summary>
        /// 获得技能切换后的ID
        /// </summary>
        /// <param name="skillID"></param>
        /// <param name="character"></param>
        /// <returns></returns>
        public static int GetSkillSwitchID(int skillID, Character.Character character)
        {
            SkillSwitchTemplate temp = MetadataManager.Instance.GetTemplate<SkillSwitchTemplate>(skillID);
            if (temp == null)
            {
                // Skills without a template are never switched.
                return skillID;
            }


            for (int i = 0; i < temp.switchInfoList.Count; i++)
            {
                SkillSwitchTemplate.SkillSwitchInfo info = temp.switchInfoList[i];
                if (_Condiction(character, info))
                {
                    // The first match wins, so entry order in the template sets priority.
                    return info.newSkillID;
                }
            }
            return skillID;
        }

        /// <summary>
        /// 切换条件判定
        /// </summary>
        /// <param name="character"></param>
        /// <param name="switchInfo"></param>
        /// <returns></returns>
        private static bool _Condiction(Character.Character character, SkillSwitchTemplate.SkillSwitchInfo switchInfo)
        {
            // All conditions must pass. An empty list passes, and condition types not handled by
            // the switch are ignored.
            for (int i = 0; i < switchInfo.conditionList.Count; i++)
            {
                SkillSwitchTemplate.SkillSwitchCondition condiction = switchInfo.conditionList[i];
                switch(condiction.CondictionType)
                {
                    case SkillSwitchConditionType.CharacterState:
                   
                        // The as cast selects the overload for the concrete condition type.
                        if (!_Condiction(character, condiction as SkillSwitchTemplate.CharacterStateCondition))
                        {
                            return false;
                        }
                        break;
                    case SkillSwitchConditionType.Mark:

                        if (!_Condiction(character, condiction as SkillSwitchTemplate.MarkCondition))
                        {
                            return false;
                        }
                        break;
                    case SkillSwitchConditionType.Pose:

                        if (!_Condiction(character, condiction as SkillSwitchTemplate.PoseCondition))
                        {
                            return false;
                        }
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断角色标记状态条件
        /// </summary>
        /// <param name="character"></param>
        /// <param name="condiction"></param>
        /// <returns></returns>
        private static bool _Condiction(Character.Character character, SkillSwitchTemplate.MarkCondition condiction)
        {
            if (!character.GetMarkStatus(condiction.param))
            {
                // The except flag flips the result: with except false the mark must be set, and
                // with except true it must be absent. For example, param 5 with except false
                // passes only when mark 5 is set.
                return condiction.except;
            }
            return !condiction.except;
        }

        /// <summary>
        /// 判断角色状态参数条件
        /// </summary>
        /// <param name="character"></param>
        /// <param name="condiction"></param>
        /// <returns></returns>
        private static bool _Condiction(Character.Character character, SkillSwitchTemplate.CharacterStateCondition condiction)
        {
            // The FSM state enum is compared by its integer value against param.
            if (condiction.param != (int)character.GetFSMState())
            {
                return condiction.except;
            }
            return !condiction.except;
        }


        /// <summary>
        /// 判断角色姿态条件
        /// </summary>
        /// <param name="character"></param>
        /// <param name="condiction"></param>
        /// <returns></returns>
        private static bool _Condiction(Character.Character character, SkillSwitchTemplate.PoseCondition condiction)
        {
            // The pose comes from the character data's PoseIndex, with the same except inversion
            // as the other checks.
            if (condiction.param != character.GetCharacterData().PoseIndex)
            {
                return condiction.except;
            }
            return !condiction.except;
        }

        #endregion
    }
}
