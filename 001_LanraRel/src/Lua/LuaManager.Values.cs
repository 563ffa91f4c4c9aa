using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace Lua
{
	/// <summary>
	/// Vectors, quaternions and colours cross as tables with x, y, z, w (r, g, b, a) fields; a
	/// userdata holding the boxed struct is read as well. Lists of numbers cross as arrays.
	/// </summary>
	public partial class LuaManager
	{
		static float _RawNumber(IntPtr L, int index, string key)
		{
			LuaDLL.lua_pushstring(L, key);
			LuaDLL.lua_rawget(L, index);
			float value = (float)LuaDLL.lua_tonumber(L, -1);
			LuaDLL.lua_pop(L, 1);
			return value;
		}

		static int _Absolute(IntPtr L, int index)
		{
			return index < 0 && index > LuaIndexes.LUA_REGISTRYINDEX ? LuaDLL.lua_gettop(L) + index + 1 : index;
		}

		static bool _IsTable(IntPtr L, ref int index)
		{
			index = _Absolute(L, index);
			return LuaDLL.lua_type(L, index) == LuaTypes.LUA_TTABLE;
		}

		public static Vector2 GetVector2(IntPtr L, int index)
		{
			if (_IsTable(L, ref index))
			{
				return new Vector2(_RawNumber(L, index, "x"), _RawNumber(L, index, "y"));
			}
			object o = GetLuaObject(L, index);
			return o is Vector2 v ? v : default(Vector2);
		}

		public static Vector3 GetVector3(IntPtr L, int index)
		{
			if (_IsTable(L, ref index))
			{
				return new Vector3(_RawNumber(L, index, "x"), _RawNumber(L, index, "y"), _RawNumber(L, index, "z"));
			}
			object o = GetLuaObject(L, index);
			return o is Vector3 v ? v : default(Vector3);
		}

		public static Vector4 GetVector4(IntPtr L, int index)
		{
			if (_IsTable(L, ref index))
			{
				return new Vector4(_RawNumber(L, index, "x"), _RawNumber(L, index, "y"), _RawNumber(L, index, "z"), _RawNumber(L, index, "w"));
			}
			object o = GetLuaObject(L, index);
			return o is Vector4 v ? v : default(Vector4);
		}

		public static Quaternion GetQuaternion(IntPtr L, int index)
		{
			if (_IsTable(L, ref index))
			{
				return new Quaternion(_RawNumber(L, index, "x"), _RawNumber(L, index, "y"), _RawNumber(L, index, "z"), _RawNumber(L, index, "w"));
			}
			object o = GetLuaObject(L, index);
			return o is Quaternion q ? q : default(Quaternion);
		}

		public static Color GetColor(IntPtr L, int index)
		{
			if (_IsTable(L, ref index))
			{
				return new Color(_RawNumber(L, index, "r"), _RawNumber(L, index, "g"), _RawNumber(L, index, "b"), _RawNumber(L, index, "a"));
			}
			object o = GetLuaObject(L, index);
			return o is Color c ? c : default(Color);
		}

		static void _PushFields(IntPtr L, string[] keys, params float[] values)
		{
			LuaDLL.lua_createtable(L, 0, keys.Length);
			for (int i = 0; i < keys.Length; i++)
			{
				LuaDLL.lua_pushnumber(L, values[i]);
				LuaDLL.lua_setfield(L, -2, keys[i]);
			}
		}

		static readonly string[] _xyzw = { "x", "y", "z", "w" };
		static readonly string[] _xyz = { "x", "y", "z" };
		static readonly string[] _xy = { "x", "y" };
		static readonly string[] _rgba = { "r", "g", "b", "a" };

		public static void Push(IntPtr L, Vector2 value)
		{
			_PushFields(L, _xy, value.x, value.y);
		}

		public static void Push(IntPtr L, Vector3 value)
		{
			_PushFields(L, _xyz, value.x, value.y, value.z);
		}

		public static void Push(IntPtr L, Vector4 value)
		{
			_PushFields(L, _xyzw, value.x, value.y, value.z, value.w);
		}

		public static void Push(IntPtr L, Quaternion value)
		{
			_PushFields(L, _xyzw, value.x, value.y, value.z, value.w);
		}

		public static void Push(IntPtr L, Color value)
		{
			_PushFields(L, _rgba, value.r, value.g, value.b, value.a);
		}

		/// <summary>
		/// The engine object's userdata, or nil for none or a destroyed one. Without this overload
		/// an engine object would reach Push(bool) through its implicit bool conversion.
		/// </summary>
		public static void Push(IntPtr L, UnityEngine.Object value)
		{
			ObjectTranslator.FromState(L).push(L, value == null ? null : (object)value);
		}

		/// <summary>
		/// A new list from a Lua array of numbers, or the List&lt;int&gt; a userdata holds.
		/// </summary>
		public static List<int> GetList_Int32(IntPtr L, int index)
		{
			if (!_IsTable(L, ref index))
			{
				return GetLuaObject(L, index) as List<int>;
			}
			int count = LuaDLL.luaL_getn(L, index);
			List<int> list = new List<int>(count);
			for (int i = 1; i <= count; i++)
			{
				LuaDLL.lua_rawgeti(L, index, i);
				list.Add((int)LuaDLL.lua_tonumber(L, -1));
				LuaDLL.lua_pop(L, 1);
			}
			return list;
		}

		/// <summary>
		/// Fills the list from a Lua array of strings; false if the value is not a table.
		/// </summary>
		public static bool TryGetList(IntPtr L, int index, List<string> list)
		{
			if (!_IsTable(L, ref index))
			{
				return false;
			}
			int count = LuaDLL.luaL_getn(L, index);
			for (int i = 1; i <= count; i++)
			{
				LuaDLL.lua_rawgeti(L, index, i);
				list.Add(GetString(L, -1));
				LuaDLL.lua_pop(L, 1);
			}
			return true;
		}

		/// <summary>
		/// Fills the list from a Lua array of objects of type T; false if the value is not a table.
		/// </summary>
		public static bool TryGetUnityObjectList<T>(IntPtr L, int index, List<T> list)
		{
			if (!_IsTable(L, ref index))
			{
				return false;
			}
			int count = LuaDLL.luaL_getn(L, index);
			for (int i = 1; i <= count; i++)
			{
				LuaDLL.lua_rawgeti(L, index, i);
				if (GetLuaObject(L, -1) is T item)
				{
					list.Add(item);
				}
				LuaDLL.lua_pop(L, 1);
			}
			return true;
		}
	}
}
