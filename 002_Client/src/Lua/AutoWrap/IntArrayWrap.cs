/*
 * Gives Lua an IntArray it can construct. New uses the parameterless constructor, Add passes one
 * number to IntArray.Add, and the array field can be read or replaced as a whole. Unlike the
 * interface bindings, New succeeds, but only when it is called with no arguments.
 */
using System;
using LuaInterface;
using Lua;
using Client;

namespace Lua.AutoWrap
{
	/// <summary>
	/// int array only package for Lua class
	/// </summary>
	public class IntArrayWrap
	{
		public IntArrayWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("", New),
				new LuaMethod("", GetClassType),
				new LuaMethod("", Add),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("", get_array, set_array),
			};
			LuaManager.RegisterLib(L, "Client.IntArray", typeof(IntArray), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Any argument given to New, for example a count of 1, raises an error that reports
			// the count.
			if (count == 0)
			{
				IntArray intArray = new IntArray();
				LuaManager.Push(L, intArray);
				return 1;
			}
			LuaDLL.luaL_error(L, "" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(IntArray));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Add(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				IntArray intArray = (IntArray)LuaManager.GetNetObject(L, 1);
				// The Lua number is cast to int, which keeps only the integer part, so 3.7 is
				// added as 3.
				int value = (int)LuaManager.GetNumber(L, 2);
				intArray.Add(value);
				return 0;
			}
			LuaDLL.luaL_error(L, "" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_array(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "");
			}
			IntArray intArray = (IntArray)obj;
			LuaManager.Push(L, intArray.array);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_array(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, "");
			}
			IntArray intArray = (IntArray)obj;
			// The new value comes from stack slot 3, while the object is in slot 1. The list that
			// GetList_Int32 returns replaces intArray.array entirely instead of adding to it.
			intArray.array = LuaManager.GetList_Int32(L, 3);
			return 0;
		}
	}
}
