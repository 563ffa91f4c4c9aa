/*
 * Extension checks that compare an item template with the host player from PlayerInfoManager:
 * career through a bit mask, level through a minimum, and both together. Each check returns false
 * when the template or the host player is null, so the combined check also fails in that case.
 */
using Client;
using Metadata;
using Lua;

namespace Client
{
    [Wrappable]
    internal static class ExtendedItemBaseTempalte
    {
        /// <summary>
        /// 匹配玩家职业、等级。
        /// </summary>
        /// <param name="template">物品模板</param>
        /// <returns>是否匹配玩家职业</returns>        
        public static bool IsMatchPlayerEx(this ItemBaseTemplate template)
        {
            // The && short-circuits, so the level is read only when the career already matches.
            return template.IsMatchPlayerCareerEx() && template.IsMatchPlayerLevelEx();
        }

        /// <summary>
        /// 匹配玩家职业。
        /// </summary>
        /// <param name="template">物品模板</param>
        /// <returns>是否匹配玩家职业</returns>        
        public static bool IsMatchPlayerCareerEx(this ItemBaseTemplate template)
        {
            var player = PlayerInfoManager.Instance.GetHostPlayerInfo();

            if(null  != template && null != player)
            {
                int careerMask = template.career_mask;
                // A career matches when its value shares at least one set bit with the mask: mask
                // 6 with career 2 gives 6 & 2 = 2, a match, while career 1 gives 6 & 1 = 0, no
                // match.
                bool isMatchPlayerCareer = (careerMask & (int)player.Career) != 0;

                return isMatchPlayerCareer;
            }

            return false;
        }

        /// <summary>
        /// 匹配玩家等级。
        /// </summary>
        /// <param name="template">物品模板</param>
        /// <returns>是否匹配玩家等级</returns>     
        public static bool IsMatchPlayerLevelEx(this ItemBaseTemplate template)
        {
            var player = PlayerInfoManager.Instance.GetHostPlayerInfo();

            if (null != template && null != player)
            {
                int requiredLevel = template.required_level;
                // The required level is inclusive: required 10 matches a level 10 player, and a
                // level 9 player does not.
                bool isMatchPlayerLevel = (player.Level >= requiredLevel);

                return isMatchPlayerLevel;
            }
            return false;
        }
    }

}
