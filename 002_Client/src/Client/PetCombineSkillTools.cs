/*
 * Routes pet combine-skill actions to the pit of a player's PlayerUnit: recomputing or resetting
 * cooldowns, casting, and ending a cast. The host variants look up the host player and then
 * delegate, either to the per-player methods or straight to the pit. A CastPetCombineSkillEvent is
 * fired only when the pit reports a successful cast. A missing PlayerUnit is logged to standard
 * error for cast and stop, and skipped without a message for the cooldown methods.
 */
using System;
using Client;
using UnityEngine;
using Client.GameEvent;
using Client.StageUnits;
using Client.Character;

namespace Client
{
    public class PetCombineSkillTools
    {
        #region PetCombineSkill
        /// <summary>
        /// 在换宠后,需要再次计算宠物合体技能的CD
        /// </summary>
        public static void RedefineHostPlayerPetsCombineSkillCd()
        {
            var host = PlayerManager.Instance.GetHostPlayer();
            // The host player must exist, since its character data is read without a null check.
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
            if (playerUnit != null)
            {
                playerUnit.pit.RedefineCombineSkillCd();
            }
        }

        public static void ResetAllHostPlayerPetsCombineSkillCd()
        {
            var host = PlayerManager.Instance.GetHostPlayer();
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(host.GetCharacterData().ID);
            if (playerUnit != null)
            {
                playerUnit.pit.ResetAllCombineSkillCd();
            }
        }

        public static void CastHostPlayerPetCombineSkill()
        {
            var host = PlayerManager.Instance.GetHostPlayer();
            CastOtherPlayerPetCombineSkill(host);
        }        

        public static void StopHostPlayerPetCombineSkill()
        {
            var host = PlayerManager.Instance.GetHostPlayer();
            StopOtherPlayerPetCombineSkill(host);
        }

        public static void CastOtherPlayerPetCombineSkill(Player player)
        {
            int playerId = player.GetCharacterData().ID;
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(playerId);
            if (playerUnit == null)
            {
                Console.Error.WriteLine("PetCombineSkillTools No Such PlayUnit " + playerId);
                return;
            }
            // Whether to fire the event depends entirely on the pit's result.
            bool castOk = playerUnit.pit.CastCombineSkills();

            // Fired for immediate handling, carrying the player's role ID and GSID.
            if (castOk)
            {
                //抛消息CastPetCombineSkillEvent
                GameEventManager.Instance.FireEvent(new CastPetCombineSkillEvent(player.RoleID, player.GSID), GameEventManager.Usage.Immediate);
            }
        }

        //玩家跟宠相同技能，结束后手动停止该技能，清除对技能释放者的绑定
        public static void StopOtherPlayerPetCombineSkill(Player player)
        {
            int playerId = player.GetCharacterData().ID;
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(playerId);
            if (playerUnit == null)
            {
                Console.Error.WriteLine("PetCombineSkillTools No Such PlayUnit " + playerId);
                return;
            }
            // Unlike casting, ending a cast fires no event.
            playerUnit.pit.CastCombineSkillsOver();
        }
        #endregion
    }
}
