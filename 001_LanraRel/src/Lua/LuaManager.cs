using System;
using System.Collections.Generic;
using LuaInterface;

namespace Lua
{
	/// <summary>
	/// The helpers the generated wrappers call: each takes the current lua_State (the main thread
	/// or a coroutine) and a 1-based stack index.
	/// </summary>
	public partial class LuaManager
	{
		/// <summary>
		/// Registers a C# type as a library: the methods go into the (dotted) global table
		/// libName, objects of the type get a metatable whose lookups reach the methods, the field
		/// getters (obj, key) and setters (obj, key, value), then those of baseType's library. New
		/// (or a __call entry) also makes the library callable.
		/// </summary>
		public static void RegisterLib(IntPtr L, string libName, Type type, LuaMethod[] methods, LuaField[] fields, Type baseType)
		{
			LuaState state = ObjectTranslator.FromState(L).interpreter;
			int top = LuaDLL.lua_gettop(L);
			string key = _MetatableKey(type);
			state.translator._NewMetatable(L, key);
			_PushLibrary(state, L, libName);
			if (baseType != null)
			{
				LuaDLL.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, _MetatableKey(baseType));
			}
			else
			{
				LuaDLL.lua_pushnil(L);
			}
			LuaDLL.lua_pushvalue(L, top + 1);
			LuaDLL.lua_insert(L, -4);
			state.CallHelper(L, state.libraryRef, 3, 0);
			_AddMembers(state, L, top + 1, methods, fields);
			state.translator.SetLibraryMetatable(type, key);
			LuaDLL.lua_settop(L, top);
		}

		/// <summary>
		/// Adds methods and fields to the library already registered for the type.
		/// </summary>
		public static void RegisterExtendedLib(IntPtr L, string libName, Type type, LuaMethod[] methods, LuaField[] fields)
		{
			LuaState state = ObjectTranslator.FromState(L).interpreter;
			int top = LuaDLL.lua_gettop(L);
			LuaDLL.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, _MetatableKey(type));
			if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
			{
				LuaDLL.lua_settop(L, top);
				System.Console.Error.WriteLine("[LuaManager.RegisterExtendedLib()] {0} is not registered", libName);
				return;
			}
			_AddMembers(state, L, top + 1, methods, fields);
			LuaDLL.lua_settop(L, top);
		}

		/// <summary>
		/// A (dotted) global table of name to number.
		/// </summary>
		public static void RegisterLib(IntPtr L, string libName, LuaEnum[] values)
		{
			LuaState state = ObjectTranslator.FromState(L).interpreter;
			int top = LuaDLL.lua_gettop(L);
			_PushLibrary(state, L, libName);
			foreach (LuaEnum value in values)
			{
				LuaDLL.lua_pushstring(L, value.name);
				LuaDLL.lua_pushnumber(L, value.value);
				LuaDLL.lua_rawset(L, top + 1);
			}
			LuaDLL.lua_settop(L, top);
		}

		/// <summary>
		/// A (dotted) global table of functions.
		/// </summary>
		public static void RegisterLib(IntPtr L, string libName, LuaMethod[] methods)
		{
			LuaState state = ObjectTranslator.FromState(L).interpreter;
			int top = LuaDLL.lua_gettop(L);
			_PushLibrary(state, L, libName);
			foreach (LuaMethod method in methods)
			{
				LuaDLL.lua_pushstring(L, method.name);
				state.PushCSFunction(L, method.func, 0);
				LuaDLL.lua_rawset(L, top + 1);
			}
			LuaDLL.lua_settop(L, top);
		}

		static string _MetatableKey(Type type)
		{
			return "luaNet_lib:" + type.AssemblyQualifiedName;
		}

		static void _PushLibrary(LuaState state, IntPtr L, string libName)
		{
			LuaDLL.lua_pushstring(L, libName);
			state.CallHelper(L, state.ensureRef, 1, 1);
		}

		/// <summary>
		/// Fills the metatable at index mt: names starting with "__" are metamethods (a __call
		/// entry drops the library argument), others go into the library table.
		/// </summary>
		static void _AddMembers(LuaState state, IntPtr L, int mt, LuaMethod[] methods, LuaField[] fields)
		{
			LuaDLL.lua_getfield(L, mt, "lib");
			int lib = LuaDLL.lua_gettop(L);
			if (methods != null)
			{
				foreach (LuaMethod method in methods)
				{
					bool isCall = method.name == LuaIndexes.__call;
					bool isMeta = method.name != null && method.name.StartsWith("__");
					state.PushCSFunction(L, method.func, 0);
					if (isCall || method.name == "New")
					{
						if (!isCall)
						{
							LuaDLL.lua_pushvalue(L, -1);
							LuaDLL.lua_setfield(L, lib, method.name);
						}
						state.CallHelper(L, state.callableRef, 1, 1);
						LuaDLL.lua_setfield(L, mt, "__call");
						continue;
					}
					LuaDLL.lua_setfield(L, isMeta ? mt : lib, method.name);
				}
			}
			if (fields != null)
			{
				LuaDLL.lua_getfield(L, mt, "get");
				LuaDLL.lua_getfield(L, mt, "set");
				foreach (LuaField field in fields)
				{
					if (field.getter != null)
					{
						state.PushCSFunction(L, field.getter, 0);
						LuaDLL.lua_setfield(L, -3, field.name);
					}
					if (field.setter != null)
					{
						state.PushCSFunction(L, field.setter, 0);
						LuaDLL.lua_setfield(L, -2, field.name);
					}
				}
			}
			LuaDLL.lua_settop(L, mt);
		}

		/// <summary>
		/// nil is null, a userdata its object, a table a LuaTable, a function a LuaFunction, a
		/// number a double.
		/// </summary>
		public static object GetNetObject(IntPtr L, int index)
		{
			return ObjectTranslator.FromState(L).getObject(L, index);
		}

		/// <summary>
		/// The C# object behind a userdata ("self" of a field accessor); null for anything else.
		/// </summary>
		public static object GetLuaObject(IntPtr L, int index)
		{
			return ObjectTranslator.FromState(L).GetNetObject(L, index);
		}

		public static double GetNumber(IntPtr L, int index)
		{
			return LuaDLL.lua_tonumber(L, index);
		}

		/// <summary>
		/// A string, or a number as text; null otherwise.
		/// </summary>
		public static string GetString(IntPtr L, int index)
		{
			LuaTypes type = LuaDLL.lua_type(L, index);
			if (type != LuaTypes.LUA_TSTRING && type != LuaTypes.LUA_TNUMBER)
			{
				return null;
			}
			return LuaDLL.lua_tostring(L, index);
		}

		public static bool GetBoolean(IntPtr L, int index)
		{
			return LuaDLL.lua_toboolean(L, index);
		}

		/// <summary>
		/// The function at the index; null for nil or any other value.
		/// </summary>
		public static LuaFunction GetFunction(IntPtr L, int index)
		{
			if (LuaDLL.lua_type(L, index) != LuaTypes.LUA_TFUNCTION)
			{
				return null;
			}
			return (LuaFunction)GetNetObject(L, index);
		}

		/// <summary>
		/// Whether the values from begin on fit the types: numbers fit numeric and enum types,
		/// nil fits reference types, a userdata fits what its object is assignable to.
		/// </summary>
		public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
		{
			for (int i = 0; i < types.Length; i++)
			{
				if (!_CheckType(L, begin + i, types[i]))
				{
					return false;
				}
			}
			return true;
		}

		static bool _CheckType(IntPtr L, int index, Type type)
		{
			Type underlying = Nullable.GetUnderlyingType(type) ?? type;
			switch (LuaDLL.lua_type(L, index))
			{
				case LuaTypes.LUA_TNIL:
					return !type.IsValueType || underlying != type;
				case LuaTypes.LUA_TNUMBER:
					return (underlying.IsPrimitive && underlying != typeof(bool)) || underlying.IsEnum || type == typeof(object);
				case LuaTypes.LUA_TSTRING:
					return type == typeof(string) || type == typeof(object);
				case LuaTypes.LUA_TBOOLEAN:
					return underlying == typeof(bool) || type == typeof(object);
				case LuaTypes.LUA_TTABLE:
					return type == typeof(LuaTable) || type == typeof(object);
				case LuaTypes.LUA_TFUNCTION:
					return type == typeof(LuaFunction) || type == typeof(object);
				case LuaTypes.LUA_TUSERDATA:
					object o = GetLuaObject(L, index);
					return o != null ? type.IsInstanceOfType(o) : type == typeof(object);
				default:
					return false;
			}
		}

		public static void CheckArgsCount(IntPtr L, int count)
		{
			int n = LuaDLL.lua_gettop(L);
			if (n != count)
			{
				LuaDLL.luaL_error(L, string.Format("no overload for method takes '{0}' arguments", n));
			}
		}

		/// <summary>
		/// Writes a changed value-type copy back into the userdata at the index.
		/// </summary>
		public static void SetValueObject(IntPtr L, int index, object value)
		{
			ObjectTranslator.FromState(L).SetNetObject(L, index, value);
		}

		public static void Push(IntPtr L, object value)
		{
			ObjectTranslator.FromState(L).push(L, value);
		}

		public static void Push(IntPtr L, bool value)
		{
			LuaDLL.lua_pushboolean(L, value);
		}

		public static void Push(IntPtr L, int value)
		{
			LuaDLL.lua_pushnumber(L, value);
		}

		public static void Push(IntPtr L, long value)
		{
			LuaDLL.lua_pushnumber(L, value);
		}

		public static void Push(IntPtr L, float value)
		{
			LuaDLL.lua_pushnumber(L, value);
		}

		public static void Push(IntPtr L, double value)
		{
			LuaDLL.lua_pushnumber(L, value);
		}

		public static void Push(IntPtr L, string value)
		{
			LuaDLL.lua_pushstring(L, value);
		}

		/// <summary>
		/// debug.traceback() of the thread, produced without raising.
		/// </summary>
		public static string GetTraceBack(IntPtr L)
		{
			int top = LuaDLL.lua_gettop(L);
			LuaDLL.lua_getglobal(L, "debug");
			LuaDLL.lua_getfield(L, -1, "traceback");
			string traceback = LuaDLL.lua_pcall(L, 0, 1, 0) == 0 ? LuaDLL.lua_tostring(L, -1) : null;
			LuaDLL.lua_settop(L, top);
			return traceback;
		}
	}
}
