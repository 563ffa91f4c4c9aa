/*
 * Exposes Client.LuaPetHelper to Lua as the library "Client.LuaPetHelper". Register hands
 * RegisterLib a table of four callbacks and an empty field list, and after that Lua scripts can
 * call them. Each callback checks the argument count with lua_gettop, reads its arguments from the
 * Lua stack by position, calls the matching C# member, and returns the number of values it pushed
 * back. A wrong count raises a Lua error whose message ends with the count.
 */
namespace Lua.AutoWrap
{
	using System;

	public class LuaPetHelperWrap
	{
		public LuaPetHelperWrap ()
		{
			// Avoid warning :Uninstantiated type could be variable
		}

		public static void Register (IntPtr L)
		{
			// Each entry pairs the name Lua sees with its callback, and ".ctor" is the name under
			// which New is registered.
			LuaMethod[] funcs = new LuaMethod[]{new LuaMethod(".ctor", New), new LuaMethod("GetClassType", GetClassType), new LuaMethod("ChangePetAI", ChangePetAI), new LuaMethod("GetSinglePetInfo", GetSinglePetInfo)};
			LuaField[] fields = new LuaField[]{};
			LuaManager.RegisterLib (L, "Client.LuaPetHelper", typeof(Client.LuaPetHelper), funcs, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int New (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			if (count == 0) {
				Client.LuaPetHelper obj = new Client.LuaPetHelper ();
				LuaManager.Push (L, obj);
				return 1;
			}  else {
					// The count is appended with no separator, so one argument gives "New object
					// failed.1".
					LuaInterface.LuaDLL.luaL_error (L, "New object failed." + count);
					return 0;
				}
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType (IntPtr L)
		{
			LuaManager.Push (L, typeof(Client.LuaPetHelper));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int ChangePetAI (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			// Slot 1 must hold a PlayerUnit and slot 2 a list of ints, and the cast throws if slot
			// 1 holds another C# type.
			if (count == 2) {
				Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject (L, 1);
				System.Collections.Generic.List<int> arg1 = LuaManager.GetList_Int32 (L, 2);
				Client.LuaPetHelper.ChangePetAI (arg0, arg1);
				// Returns 0 because nothing is pushed, so the Lua call yields no result.
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.LuaPetHelper.ChangePetAI" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int GetSinglePetInfo (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			if (count == 1) {
				Client.Character.Pet arg0 = (Client.Character.Pet)LuaManager.GetNetObject (L, 1);
				Client.SinglePetInfo o = Client.LuaPetHelper.GetSinglePetInfo (arg0);
				LuaManager.Push (L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.LuaPetHelper.GetSinglePetInfo" + count);
			return 0;
		}
	}
}
