/*
 * Static bridge from C# to the UIPetsMain Lua script. Each public method calls a named function in
 * that script's table, passing the open/close flag and, for the detail window, the two pet ids.
 * Every call requires the table again through the Lua RequireLuaTable function and then looks up
 * the function by name.
 */
namespace Client
{
	/// <summary>
	///  用于 Config/Scripts/UI/UIPetsMain.lua 的跳转
	///  手动添加的内容，仅做跳转之用
	/// </summary>
	public static class UIPetsMainLua
	{
		// Names of the Lua functions that build and attach the pets main window's top bar.
		public const string _NAME_GetLua_UIPetsMainTop = "_NAME_GetLua_UIPetsMainTop";
		public const string _NAME_InitTopControl = "_NAME_InitTopControl";
		public const string _NAME_AttachTopDisplay = "_NAME_AttachTopDisplay";
		public const string _NAME_DetachTopDisplay = "_NAME_DetachTopDisplay";

		/// <summary>
		/// UIPetsMain 的开关
		/// </summary>
		public static void SwitchUIPetsMain(bool active)
		{
			_ExecuteFunction("SwitchUIPetsMain", active);
		}

        /// <summary>
        /// 【UIPetsPeerSkillDetailWindow】UIPetsPeerSkillDetail 的开关
        /// </summary>
        public static void SwitchUIPetsPeerSkillDetail(bool active, int masterPetId = -1, int slavePetId = -1)
		{
			_ExecuteFunction("SwitchUIPetsPeerSkillDetail", active, masterPetId, slavePetId);
		}

        /// <summary>
        /// 【UIPetsPeerSkillOverviewWindow】UIPetsPeerSkillOverview 的开关
        /// </summary>
        public static void SwitchUIPetsPeerSkillOverview(bool active)
		{
			_ExecuteFunction("SwitchUIPetsPeerSkillOverview", active);
		}
        
		/// <summary>
		/// UIPetsResonance 的开关
		/// </summary>
		public static void SwitchUIPetsResonance(bool active)
		{
			_ExecuteFunction("SwitchUIPetsResonance", active);
		}

		/// <summary>
		/// UIPetsResonanceResult 的开关
		/// </summary>
		public static void SwitchUIPetsResonanceResult(bool active)
		{
			_ExecuteFunction("SwitchUIPetsResonanceResult", active);
		}

		/// <summary>
		/// 检查 灵兽系统 是否解锁。如果是第一次解锁，则播放动画，并且更改解锁状态
		/// </summary>
		public static void CheckPetSystemFirstUnlock()
		{
			_ExecuteFunction("CheckPetSystemFirstUnlock");
		}

		/// <summary>
		/// The three overloads differ only in the arguments they hand to CallAction: none, the flag
		/// alone, or the flag with two ints.
		/// </summary>
		private static void _ExecuteFunction(string luaFunctionName)
		{
			var table = _RequreLuaTable("Config/Scripts/UI/UIPetsMain");
			var func = table[luaFunctionName] as LuaInterface.LuaFunction;
			func.CallAction();
		}

		private static void _ExecuteFunction(string luaFunctionName, bool active)
		{
			var table = _RequreLuaTable("Config/Scripts/UI/UIPetsMain");
			var func = table[luaFunctionName] as LuaInterface.LuaFunction;
			func.CallAction(active);
		}

		private static void _ExecuteFunction(string luaFunctionName, bool active, int arg1, int arg2)
		{
			var table = _RequreLuaTable("Config/Scripts/UI/UIPetsMain");
			var func = table[luaFunctionName] as LuaInterface.LuaFunction;
			func.CallAction(active, arg1, arg2);
		}

		/// <summary>
		/// The `as` cast returns null when the Lua result is not a LuaTable.
		/// </summary>
		private static LuaInterface.LuaTable _RequreLuaTable(string tablePath)
		{
			// 采用已发行的方式：RequireLuaTable
			LuaInterface.LuaFunction requreFunction = Lua.LuaManager.Instance.GetLuaFunction("RequireLuaTable");
			LuaInterface.LuaResult result = requreFunction.CallFunc(tablePath);

			return result.GetObject() as LuaInterface.LuaTable;
		}
	}
}
