/*
 * Finds the stage unit for a character by turning its character ID into a stage ID and object ID,
 * then fetching that unit.
 */
namespace Client
{
    using Client.Character;
    using Client.StageUnits;
    using Unique.StageUnits;
    using UnityEngine;

    [Lua.WrappableAttribute]
    public class PlayerUnitTools
    {
        /// <summary>
        /// The host player is dereferenced without a check, so one must exist.
        /// </summary>
        public static PlayerUnit GetHostPlayerUnit()
        {
            HostPlayer hostPlayer = PlayerManager.Instance.GetHostPlayer();
            int iD = hostPlayer.GetCharacterData().ID;
            return GetPlayerUnit(iD);
        }

        public static PlayerUnit GetPlayerUnit(int CharacterId)
        {
            // Both IDs start at -1 and are filled by the lookup. A missing unit gives null, and so
            // does a unit that is not a PlayerUnit, through the as cast.
            int stageID = -1;
            int objectID = -1;
            ClientStageUnitManager.GetObjectDataByCharacterID(CharacterId, ref stageID, ref objectID);
            StageUnit unit = ClientStageUnitManager.Instance.GetStageUnit(stageID, objectID);
            if (unit != null)
            {
                return (object)unit as PlayerUnit;
            }
            return null;
        }
    }
}
