/*
 * Passes a fixed wrapper name to the Lua function get_LuaBag to fetch a Lua table. Clear calls
 * that table's Reset with the table as self, and skips quietly when the table or Reset is missing.
 */
using LuaInterface;


namespace Client.LuaDelegate
{
	public static class ArenaManager
	{
		private static string arenaMangerScript;
		static ArenaManager()
		{
			arenaMangerScript = "ArenaManagerWrapper.";
		}

		public static LuaTable GetArenaManger()
		{
			var getter = Lua.LuaManager.Instance.GetLuaFunction("get_LuaBag");
			return getter.CallFunc(arenaMangerScript).GetObject() as LuaTable;
		}

		public static void Clear()
		{
			var bag = GetArenaManger();
			if (null != bag)
			{
				var reset = bag["Reset"] as LuaFunction;
				if (null != reset)
				{
					reset.CallAction(bag);
				}
			}
		}
	}
}
