/*
 * Revives every pet of a player through the pit of its PlayerUnit; the host variant looks up the
 * host player first. That PlayerUnit must exist, because its pit is used without a null check.
 */
using Client;
using UnityEngine;
using Client.GameEvent;
using Client.StageUnits;
using Client.Character;

namespace Client
{
    public class PetReviveTools
    {
        #region PetRevive
        public static void HostPlayerReviveAllPets()
        {
            HostPlayer host = PlayerManager.Instance.GetHostPlayer();
            ReviveAllPets(host);
        }

        public static void ReviveAllPets(Player player)
        {
            PlayerUnit playerUnit = PlayerUnitTools.GetPlayerUnit(player.GetCharacterData().ID);
            playerUnit.pit.ReviveAllPets();
        }
        #endregion



    }
}
