/*
 * Exposes the static helpers of Client.UI.Window.UIPetsUnlockTools to Lua. Register builds a table
 * of name/callback pairs and hands it to LuaManager.RegisterLib under the type's full name. Each
 * callback reads its arguments from the Lua stack, calls the C# member, pushes the result and
 * returns how many values it pushed. The argument count selects the overload, and a count with no
 * matching branch raises a Lua error.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class UIPetsUnlockToolsWrap 
	{ 
		public UIPetsUnlockToolsWrap(){}

		public static void Register(System.IntPtr L)
		{
			// The strings are the names Lua code calls, and each one maps to the static callback
			// beside it.
			LuaMethod[] reg=new LuaMethod[] { new LuaMethod("New", New),new LuaMethod("GetClassType", GetClassType), new LuaMethod("GetPetUnlock", GetPetUnlock),new LuaMethod("GetPetUnlockDescription", GetPetUnlockDescription)};
			LuaField[] field = new LuaField[]{};

			LuaManager.RegisterLib(L, "Client.UI.Window.UIPetsUnlockTools", typeof(Client.UI.Window.UIPetsUnlockTools), reg, field, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if(count == 0)
			{
				Client.UI.Window.UIPetsUnlockTools obj = new Client.UI.Window.UIPetsUnlockTools();
				LuaManager.Push(L,obj);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsUnlockTools.New" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.UI.Window.UIPetsUnlockTools));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int GetPetUnlock(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Index 1 is the first Lua argument, and the int cast drops any fraction, so 4.9
				// from Lua arrives as 4.
				System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
				System.Boolean ret = Client.UI.Window.UIPetsUnlockTools.GetPetUnlock(arg0);
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsUnlockTools.GetPetUnlock" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int GetPetUnlockDescription(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// One argument calls the single-int overload and two arguments call the two-int
			// overload. Any other count falls to the error below, whose message has the count
			// appended directly, for example ending in GetPetUnlockDescription3.
			if (count == 1)
			{
				System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
				System.String ret = Client.UI.Window.UIPetsUnlockTools.GetPetUnlockDescription(arg0);
				LuaDLL.lua_pushstring(L, ret);
				return 1;
			}
			else if (count == 2)
			{
				System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
				System.Int32 arg1 = (int)LuaManager.GetNumber(L, 2);
				System.String ret = Client.UI.Window.UIPetsUnlockTools.GetPetUnlockDescription(arg0,arg1);
				LuaDLL.lua_pushstring(L, ret);
				return 1;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIPetsUnlockTools.GetPetUnlockDescription" + count);
			return 0;
		}
	}
}
