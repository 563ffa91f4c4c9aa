/*
 * Passes a fixed wrapper name to the Lua function get_LuaBag to fetch a Lua table. Clear calls
 * that table's Reset with the table as self, and skips quietly when the table or Reset is missing.
 */
using LuaInterface;


namespace Client.LuaDelegate
{
	public static class EquipPieceBag
	{
		private static string _EquipPieceBagScript;

		static EquipPieceBag()
		{
			_EquipPieceBagScript = "EquipPieceWrapper.";
		}

		public static LuaTable GetEquipPieceBag()
		{
			var getter = Lua.LuaManager.Instance.GetLuaFunction("get_LuaBag");
			return getter.CallFunc(_EquipPieceBagScript).GetObject() as LuaTable;
		}

		public static void Clear()
		{
			var bag = GetEquipPieceBag();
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
