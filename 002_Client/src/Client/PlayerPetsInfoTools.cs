/*
 * Connects C# callers to the Lua modules that hold the pet system's yellow exclamation marks and
 * the side-bar and main-city attention state. Each call looks up the Lua "GetModule" function
 * again, asks it for a module table by path, takes a function from that table by name and invokes
 * it, so nothing is cached between calls. The pet wrappers share _SystemAttentionPet and treat a
 * missing Lua function as a no-op or as false. The FunctionAttention calls go to a different
 * module.
 */
namespace Client
{
	////////////////////////////////////////////////////////////////////////
	// 玩家宝宝系统获得宝宝和宠物技能tips提示和侧边栏宝宝黄色感叹号的状态
	// 2016年5月4日
	////////////////////////////////////////////////////////////////////////
	public static class PlayerPetsInfoTools
	{
		// 获得宝宝以后的黄色叹号
		public static void SetGetNewPet(bool active)
		{
			LuaInterface.LuaFunction fun = _SystemAttentionPet("SetGetNewPet");

			if (fun != null) 
			{
				fun.CallAction (active);
			}
		}


		// 获得宠物技能以后的黄色叹号
		public static bool HasNewSpell()
		{
			LuaInterface.LuaFunction fun = _SystemAttentionPet("HasNewSpell");

			if (fun != null) 
			{
				// The result is the Lua function's first return value read as a boolean; when the
				// module has no such function, the code falls through to false and the mark stays
				// hidden.
				return fun.CallFunc().GetBoolean();
			} 

			return false;
		}

		// 获得装备以后的黄色叹号
		public static bool HasBetterEquip()
		{
			LuaInterface.LuaFunction fun = _SystemAttentionPet("HasBetterEquip");

			if (fun != null) 
			{
				return fun.CallFunc().GetBoolean();
			} 

			return false;
		}

		// 更新侧边栏叹号状态
		public static void UpdatePetAttention()
		{
			LuaInterface.LuaFunction fun = _SystemAttentionPet("UpdateAttention");
			
			if (fun != null) 
			{
				fun.CallAction ();
			}
		}

		/// <summary>
		/// Fetches a function by name from the "Player.PetsInfo.SystemAttentionPet" module and
		/// returns null when the table has no such entry, which is the case every public wrapper
		/// checks for.
		/// </summary>
		private static LuaInterface.LuaFunction _SystemAttentionPet(string functionName)
		{
			LuaInterface.LuaFunction luaFun = Lua.LuaManager.Instance.GetLuaFunction("GetModule");
			LuaInterface.LuaTable moduleTable = luaFun.CallFunc("Player.PetsInfo.SystemAttentionPet").GetObject() as LuaInterface.LuaTable;
			LuaInterface.LuaFunction fun = moduleTable[functionName] as LuaInterface.LuaFunction;

			return fun;
		}

		/// <summary>
		/// Calls FunctionAttention.SetAttention with 27 and 1; SetAttentionLockState below makes
		/// the same call with -1 as the second argument.
		/// </summary>
		public static void SetAttentionNewState()
		{
			LuaInterface.LuaFunction luaFun = Lua.LuaManager.Instance.GetLuaFunction("GetModule");
			
			LuaInterface.LuaTable moduleTable = luaFun.CallFunc("Scripts.Business.FunctionAttention").GetObject() as LuaInterface.LuaTable;
			LuaInterface.LuaFunction fun = moduleTable["SetAttention"] as LuaInterface.LuaFunction;
			
			if (fun != null) 
			{
				fun.CallAction(27, 1);
			}
		}

		public static void SetAttentionLockState()
		{
			LuaInterface.LuaFunction luaFun = Lua.LuaManager.Instance.GetLuaFunction("GetModule");
			
			LuaInterface.LuaTable moduleTable = luaFun.CallFunc("Scripts.Business.FunctionAttention").GetObject() as LuaInterface.LuaTable;
			LuaInterface.LuaFunction fun = moduleTable["SetAttention"] as LuaInterface.LuaFunction;
			
			if (fun != null) 
			{
				fun.CallAction(27, -1);
			}
		}

		public static void UpdateMainCityAttention()
		{
			// Update is taken from the table that GetFunctionObjs returns, not from the module
			// itself.
			LuaInterface.LuaTable moduleTable = Lua.LuaManager.Instance.GetLuaTable("Scripts.Business.FunctionAttention");
			LuaInterface.LuaFunction fun = moduleTable["GetFunctionObjs"] as LuaInterface.LuaFunction;
			moduleTable = fun.CallFunc().GetObject() as LuaInterface.LuaTable;
			fun = moduleTable["Update"] as LuaInterface.LuaFunction;

			LuaInterface.LuaFunction luaFun = Lua.LuaManager.Instance.GetLuaFunction("GetModule");
			moduleTable = luaFun.CallFunc("Scripts.Business.FunctionAttention").GetObject() as LuaInterface.LuaTable;
			// The module table goes in as the first argument, the way a Lua method receives self,
			// followed by the module's value under PlayerPrefsKey.GET_DATE_BY_DAY_KEY; this table
			// comes from GetModule, while the one read at the start came from GetLuaTable.
			fun.CallAction(moduleTable, moduleTable[PlayerPrefsKey.GET_DATE_BY_DAY_KEY]);
		}
	}
}
