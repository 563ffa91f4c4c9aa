/*
 * Passes role show info from Lua to the monument player manager, flags that an update was
 * received, then checks for monument player creation if the main city state is already entered.
 */
using Client.BattleFSM;
using Client.InGameFSM;
using Lua;

namespace Client.Character
{
	[Lua.Wrappable]
	public static class MonumentPlayerUtility
	{
		public static void UpdateMonumentPlayers(LuaRoleShowInfoContainer roleShowInfos)
		{
			MonumentPlayerManager monumentPlayerManager = MonumentPlayerManager.Instance;

			monumentPlayerManager.UpdateMonumentPlayers(roleShowInfos.Container);

			// This flag is set even when the main city state has not been entered yet.
			monumentPlayerManager.IsReceiveUpdateMonumentPlayers = true;

			MainCityStateUtility mainCityStateUtility = MainCityStateUtility.Instance;

			if (mainCityStateUtility.IsEnterMainCityState)
			{
				HostPlayer host = PlayerManager.Instance.GetHostPlayer();

				if (host != null)
				{
					MainCityStateUtility.CheckCreateMonumentPlayers(host);
				}
			}
		}
	}
}
