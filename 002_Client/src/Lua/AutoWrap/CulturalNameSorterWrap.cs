/*
 * Exposes Unique.CulturalNameSorter to Lua under "Unique.CulturalNameSorter". A script builds a
 * sorter from a culture name string, passes it strings one at a time with Add, then calls Sort.
 * Sort returns a List<int> that is pushed back to Lua.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
	public class CulturalNameSorterWrap
	{
		public CulturalNameSorterWrap()
		{
		}
		public static void Register(System.IntPtr L)
		{
			LuaMethod[] m_arrLuaFunc = new LuaMethod[]
			{
				new LuaMethod("New", 		New),
				new LuaMethod("GetClassType", 		GetClassType),
				new LuaMethod("Add", 		Add),
				new LuaMethod("Sort", 		Sort),
			};
			
			// The field table is empty, so scripts can read no properties on this type, only call
			// its four methods.
			LuaField[] m_arrLuaField = new LuaField[]
			{
			};
			LuaManager.RegisterLib(L, "Unique.CulturalNameSorter", typeof(Unique.CulturalNameSorter), m_arrLuaFunc, m_arrLuaField, typeof(object));
		}





		/// <summary>
		/// Takes exactly one argument, the culture name read with GetString; for example,
		/// New("en-US") gives count 1. Any other count raises an error.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				string _cultureName = LuaManager.GetString(L, 1);
				Unique.CulturalNameSorter obj = new Unique.CulturalNameSorter(_cultureName);
				LuaManager.Push(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(Unique.CulturalNameSorter));
			return 1;
		}


		
		/// <summary>
		/// Expects self plus one string (count 2) and pushes nothing back.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Add(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				Unique.CulturalNameSorter _this = (Unique.CulturalNameSorter)LuaManager.GetNetObject(L, 1);
				string _info = LuaManager.GetString(L, 2);
				_this.Add(_info);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}


		
		/// <summary>
		/// Only self is expected; the List&lt;int&gt; result goes to LuaManager.Push unchanged.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Sort(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Unique.CulturalNameSorter _this = (Unique.CulturalNameSorter)LuaManager.GetNetObject(L, 1);
				System.Collections.Generic.List<int> o = _this.Sort();
				LuaManager.Push(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: " + count);
			return 0;
		}
	}
}
