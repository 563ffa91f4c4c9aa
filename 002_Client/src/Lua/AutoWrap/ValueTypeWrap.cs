/*
 * Gives Lua string conversion, equality and hashing for boxed .NET value types. Register binds
 * five callbacks and no fields, and reads the library name itself from the string table. New
 * always raises a Lua error. The other three callbacks take the value from slot 1, call the
 * matching virtual method on it, and push the result with the raw LuaDLL push functions.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class ValueTypeWrap
	{
		public ValueTypeWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			Lua.LuaMethod[] methods = new Lua.LuaMethod[5]
			{
				new Lua.LuaMethod(StringDecryptor.Strings.Get(157220), new LuaInterface.LuaCSFunction(New)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(54038), new LuaInterface.LuaCSFunction(__tostring)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(224384), new LuaInterface.LuaCSFunction(Equals)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(224416), new LuaInterface.LuaCSFunction(GetHashCode))
			};
			Lua.LuaField[] fields = new Lua.LuaField[0];
			// An empty fields array, so no ValueType properties are exposed to Lua.
			Lua.LuaManager.RegisterLib(L, StringDecryptor.Strings.Get(914862), typeof(System.ValueType), methods, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			// System.ValueType is abstract and has no instance to build, so construction from Lua
			// is refused unconditionally.
			LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(914898));

			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(System.ValueType));

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int __tostring(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			if (num == 1)
			{
				// GetNetObject yields the boxed value, and ToString dispatches to the concrete
				// struct's override.
				System.ValueType valueType = (System.ValueType)Lua.LuaManager.GetNetObject(L, 1);
				string str = valueType.ToString();
				LuaInterface.LuaDLL.lua_pushstring(L, str);

				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(915006) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Equals(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			if (num == 2)
			{
				System.ValueType valueType = (System.ValueType)Lua.LuaManager.GetNetObject(L, 1);
				// The second operand is fetched as a plain object of any type. ValueType.Equals,
				// unless overridden, returns false when the two runtime types differ.
				object netObject = Lua.LuaManager.GetNetObject(L, 2);
				bool val = valueType.Equals(netObject);
				LuaInterface.LuaDLL.lua_pushboolean(L, val);

				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(915124) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetHashCode(System.IntPtr L)
		{
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			if (num == 1)
			{
				System.ValueType valueType = (System.ValueType)Lua.LuaManager.GetNetObject(L, 1);
				int hashCode = valueType.GetHashCode();
				// The int hash becomes a Lua number. Every int fits exactly in a double, so the
				// value is not rounded.
				LuaInterface.LuaDLL.lua_pushnumber(L, hashCode);

				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(915234) + num);

				return 0;
			}
		}
	}
}
