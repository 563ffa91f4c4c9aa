/*
 * Binds Client.LuaPetInfoList into Lua under the same name. Scripts get a constructor, the class
 * type, and Add, Clear, Count and Get on a list of LuaPetInfo objects. Every instance callback
 * expects the list itself in stack slot 1, as a Lua colon call passes it, followed by any
 * arguments, and checks the total count first. A wrong count raises a Lua error naming the method
 * with the count appended, so three arguments to Add give "Client.LuaPetInfoList.Add3".
 */
namespace Lua.AutoWrap
{
	using System;

	public class LuaPetInfoListWrap
	{
		public LuaPetInfoListWrap ()
		{
			// Avoid warning :Uninstantiated type could be variable
		}

		public static void Register (IntPtr L)
		{
			LuaMethod[] funcs = new LuaMethod[]{new LuaMethod(".ctor", New), new LuaMethod("GetClassType", GetClassType), new LuaMethod("Add", Add), new LuaMethod("Clear", Clear), new LuaMethod("Count", Count), new LuaMethod("Get", Get)};
			LuaField[] fields = new LuaField[]{};
			LuaManager.RegisterLib (L, "Client.LuaPetInfoList", typeof(Client.LuaPetInfoList), funcs, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int New (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			// New accepts no arguments at all, and even an explicit nil raises the count to 1 and
			// fails.
			if (count == 0) {
				Client.LuaPetInfoList obj = new Client.LuaPetInfoList ();
				LuaManager.Push (L, obj);
				return 1;
			}  else {
					LuaInterface.LuaDLL.luaL_error (L, "New object failed." + count);
					return 0;
				}
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType (IntPtr L)
		{
			LuaManager.Push (L, typeof(Client.LuaPetInfoList));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int Add (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			// Two slots are expected, the list and then the LuaPetInfo to add.
			if (count == 2) {
				Client.LuaPetInfoList obj = (Client.LuaPetInfoList)LuaManager.GetNetObject (L, 1);
				Client.LuaPetInfo arg0 = (Client.LuaPetInfo)LuaManager.GetNetObject (L, 2);
				obj.Add (arg0);
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.LuaPetInfoList.Add" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int Clear (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			// Clear takes only the list itself, so a count of 1 is required.
			if (count == 1) {
				Client.LuaPetInfoList obj = (Client.LuaPetInfoList)LuaManager.GetNetObject (L, 1);
				obj.Clear ();
				return 0;
			}
			LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.LuaPetInfoList.Clear" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int Count (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			if (count == 1) {
				Client.LuaPetInfoList obj = (Client.LuaPetInfoList)LuaManager.GetNetObject (L, 1);
				// The int result goes back to Lua as a number, so a list holding five items yields
				// 5.
				int o = obj.Count ();
				LuaInterface.LuaDLL.lua_pushnumber (L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.LuaPetInfoList.Count" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback (typeof(LuaInterface.LuaCSFunction))]
		private static int Get (IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop (L);

			if (count == 2) {
				Client.LuaPetInfoList obj = (Client.LuaPetInfoList)LuaManager.GetNetObject (L, 1);
				// The index is read as a number and cast to int, then passed to Get unchanged.
				// This wrapper does no range check and no shift between Lua's 1-based habit and
				// any other base, so Get alone decides what an index means.
				int arg0 = (int)LuaManager.GetNumber (L, 2);
				Client.LuaPetInfo o = obj.Get (arg0);
				LuaManager.Push (L, o);
				return 1;
			}
			LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.LuaPetInfoList.Get" + count);
			return 0;
		}
	}
}
