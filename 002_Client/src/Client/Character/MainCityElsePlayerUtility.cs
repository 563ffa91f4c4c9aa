/*
 * Exposed through the Lua Wrappable attribute; unwraps both containers and passes offline role ids
 * and role show infos to MainCityElsePlayerManager.Instance.
 */
using UnityEngine;

using Lua;

using Client.StageUnits;
using Client.BattleFSM;

namespace Client.Character
{
    [Wrappable]
    public static class MainCityElsePlayerUtility
    {
        public static void UpdateOtherRoleInfos(RoleIDContainer offlineRids, LuaRoleShowInfoContainer roleShowInfos)
        {
            MainCityElsePlayerManager.Instance.UpdateElsePlayer(offlineRids.Container, roleShowInfos.Container);
        }
    }
}
