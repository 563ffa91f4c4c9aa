/*
 * Exposes Client.LuaPetTeamList to Lua as "Client.LuaPetTeamList", with Client.PetTeam as its
 * element type and no fields. Register must be called on the Lua state first. Each callback
 * validates the stack argument count, casts slot 1 to the list and returns how many values it left
 * on the stack; a wrong count raises a Lua error that ends with that count.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
	public class LuaPetTeamListWrap
	{
		public LuaPetTeamListWrap()
		{
		}
		/// <summary>
		/// The method table follows the same layout as the spell-info list, so scripts can use both
		/// lists the same way.
		/// </summary>
		public static void Register (IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("Add", Add),
				new LuaMethod("Clear", Clear),
				new LuaMethod("Count", Count),
				new LuaMethod("Get", Get),
			};
			
			LuaField[] fields = new LuaField[]{
			};
			
			LuaManager.RegisterLib(L, "Client.LuaPetTeamList", typeof(Client.LuaPetTeamList), regs, fields, typeof(object));
		}
		
		/// <summary>
		/// Only a call with zero arguments creates and pushes a new list.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{	
				Client.LuaPetTeamList obj = new Client.LuaPetTeamList();
				LuaManager.Push(L, obj);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetTeamList.New" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.LuaPetTeamList));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Add(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Slot 2 is cast to Client.PetTeam before Add, so it must hold a PetTeam object.
			if (count == 2)
			{
				Client.LuaPetTeamList obj = (Client.LuaPetTeamList)LuaManager.GetNetObject(L, 1);
				Client.PetTeam arg0 = (Client.PetTeam)LuaManager.GetNetObject(L, 2);
				obj.Add(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetTeamList.Add" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Clear(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Clear takes just the list, so a call with any extra argument fails the count check.
			if (count == 1)
			{
				Client.LuaPetTeamList obj = (Client.LuaPetTeamList)LuaManager.GetNetObject(L, 1);
				obj.Clear();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetTeamList.Clear" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Count(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.LuaPetTeamList obj = (Client.LuaPetTeamList)LuaManager.GetNetObject(L, 1);
				int o = obj.Count();
				// Pushed as a Lua number, e.g. 3 for a list holding three teams.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetTeamList.Count" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Get(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.LuaPetTeamList obj = (Client.LuaPetTeamList)LuaManager.GetNetObject(L, 1);
				// The index is truncated toward zero by the int cast, so 1.8 selects 1. The team
				// returned by Get is pushed back to Lua as an object.
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				Client.PetTeam o = obj.Get(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetTeamList.Get" + count);
			return 0;
		}
		
	}
	
}
