/*
 * Gives Lua access to the static fashion helpers of Client.LuaDelegate.FashionDelegate. There is
 * no constructor: New only raises an error, so Lua calls ReplaceFashion and SetFashionVisible
 * directly on the registered name. Each callback checks the argument count, converts each stack
 * slot to the C# type the target method takes, calls it and returns 0 results.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class FashionDelegateWrap
	{
		public FashionDelegateWrap()
		{
		}
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("ReplaceFashion", ReplaceFashion),
				new LuaMethod("SetFashionVisible", SetFashionVisible)};
			LuaField[] fields = new LuaField[]{
			};
			LuaManager.RegisterLib(L, "Client.LuaDelegate.FashionDelegate", typeof(Client.LuaDelegate.FashionDelegate), methods, fields, typeof(object));
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "Client.LuaDelegate.FashionDelegate class does not have a constructor function");
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L,typeof(Client.LuaDelegate.FashionDelegate));
			return 1;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int ReplaceFashion(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Two overloads both take four arguments, so the count alone can't choose between
			// them. The PlayerInfo overload is taken only when CheckTypes confirms slots 1 to 4
			// match PlayerInfo, Int32, Boolean and Int32.
			if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(Client.PlayerInfo), typeof(Int32), typeof(Boolean), typeof(Int32)))
			{
				Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
				Int32 arg1 = (Int32)LuaManager.GetNumber(L, 2);
				Boolean arg2 = LuaManager.GetBoolean(L, 3);
				Int32 arg3 = (Int32)LuaManager.GetNumber(L, 4);
				Client.LuaDelegate.FashionDelegate.ReplaceFashion(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 4)
			{
				// Any other four-argument call lands here without a type check, so slot 1 must
				// hold a Client.Character.Player for the cast to succeed.
				Client.Character.Player arg0 = (Client.Character.Player)LuaManager.GetNetObject(L, 1);
				Int32 arg1 = (Int32)LuaManager.GetNumber(L, 2);
				Boolean arg2 = LuaManager.GetBoolean(L, 3);
				Int32 arg3 = (Int32)LuaManager.GetNumber(L, 4);
				Client.LuaDelegate.FashionDelegate.ReplaceFashion(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.FashionDelegate.ReplaceFashion, argc:" + count);
			}
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int SetFashionVisible(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Takes exactly three arguments: a player, an Int32 and a Boolean. Any other count
			// raises a Lua error with the count appended.
			if (count == 3)
			{
				Client.Character.Player arg0 = (Client.Character.Player)LuaManager.GetNetObject(L, 1);
				Int32 arg1 = (Int32)LuaManager.GetNumber(L, 2);
				Boolean arg2 = LuaManager.GetBoolean(L, 3);
				Client.LuaDelegate.FashionDelegate.SetFashionVisible(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.FashionDelegate.SetFashionVisible, argc:" + count);
			}
			return 0;
		}
	}
}
