/*
 * Exposes Client.LuaPetSpellInfoList to Lua under the global name "Client.LuaPetSpellInfoList",
 * forwarding construction, a class-type query and Add, Clear, Count and Get to the C# list.
 * Register must run on a Lua state before any script can use that name. Each callback checks how
 * many arguments are on the Lua stack, casts slot 1 to the list, calls the matching C# method, and
 * returns the number of results it pushed.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
	public class LuaPetSpellInfoListWrap
	{
		public LuaPetSpellInfoListWrap()
		{
		}
		/// <summary>
		/// Pairs each Lua-visible name with its static callback. The field table is empty, so
		/// scripts see methods only, and typeof(object) is passed as the base type.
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
			
			LuaManager.RegisterLib(L, "Client.LuaPetSpellInfoList", typeof(Client.LuaPetSpellInfoList), regs, fields, typeof(object));
		}
		
		/// <summary>
		/// The attribute lets native Lua call this static method under ahead-of-time compiled Mono.
		/// Any argument count other than zero raises a Lua error whose message ends with that
		/// count, e.g. "...New1".
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{	
				Client.LuaPetSpellInfoList obj = new Client.LuaPetSpellInfoList();
				LuaManager.Push(L, obj);
				return 1;
			}
			
			// luaL_error raises a Lua error, and the return 0 completes the int signature.
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetSpellInfoList.New" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.LuaPetSpellInfoList));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Add(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// Expects the list in slot 1 and the element in slot 2, as in list:Add(info). It
			// pushes nothing, so it returns 0.
			if (count == 2)
			{
				Client.LuaPetSpellInfoList obj = (Client.LuaPetSpellInfoList)LuaManager.GetNetObject(L, 1);
				Client.LuaPetSpellInfo arg0 = (Client.LuaPetSpellInfo)LuaManager.GetNetObject(L, 2);
				obj.Add(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetSpellInfoList.Add" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Clear(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.LuaPetSpellInfoList obj = (Client.LuaPetSpellInfoList)LuaManager.GetNetObject(L, 1);
				obj.Clear();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetSpellInfoList.Clear" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Count(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.LuaPetSpellInfoList obj = (Client.LuaPetSpellInfoList)LuaManager.GetNetObject(L, 1);
				// The count is pushed as a Lua number.
				int o = obj.Count();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetSpellInfoList.Count" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Get(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Client.LuaPetSpellInfoList obj = (Client.LuaPetSpellInfoList)LuaManager.GetNetObject(L, 1);
				// The index arrives as a Lua number and the int cast truncates toward zero, so 2.9
				// becomes 2 and -0.5 becomes 0.
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				Client.LuaPetSpellInfo o = obj.Get(arg0);
				LuaManager.Push(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaPetSpellInfoList.Get" + count);
			return 0;
		}
		
	}
	
}
