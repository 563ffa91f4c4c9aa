/*
 * Chooses which skill ID replaces a given skill for a player, based on the passive skills the
 * player has.
 */
namespace Client
{
    using Client.Character;
    using Metadata;
    using System;
    using System.Collections.Generic;
    using Unique.Skill;
    using UnityEngine;

    [Lua.WrappableAttribute]
    public static class SkillReplaceTools
    {
        public static int GetReplaceSkillID(Player player, int oldSkillID)
        {
            SkillReplaceTemplate template = MetadataManager.Instance.GetTemplate<SkillReplaceTemplate>(oldSkillID);
            if (template != null)
            {
                List<SkillReplaceTemplate.SkillReplaceInfo> replaceInfoList = template._replaceInfoList;
                // Sorts the template's own list in place, so later readers see the sorted order.
                // The scan then runs backward from the last entry, and the first entry whose
                // condictionPassiveSkillID the player owns wins.
                replaceInfoList.Sort(new Comparison<SkillReplaceTemplate.SkillReplaceInfo>(SkillReplaceTemplate.Comparison));
                for (int i = replaceInfoList.Count - 1; i >= 0; i--)
                {
                    SkillReplaceTemplate.SkillReplaceInfo info = replaceInfoList[i];
                    PassiveSkill passiveSkill = player.GetSkillProcessor().GetPassiveSkill(info.condictionPassiveSkillID);
                    if (passiveSkill != null)
                    {
                        return info.newSkillID;
                    }
                }
            }
            // With no template or no matching passive skill, the original ID is returned
            // unchanged.
            return oldSkillID;
        }
    }
}
