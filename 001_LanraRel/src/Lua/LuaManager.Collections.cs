using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace Lua
{
	/// <summary>
	/// Collections typed by their element: a list, an array or a dictionary crosses as the
	/// wrapped object itself (Lua works on the same collection); any other sequence crosses as a
	/// new Lua array of its elements.
	/// </summary>
	public partial class LuaManager
	{
		public static void Push<T>(IntPtr L, List<T> list)
		{
			ObjectTranslator.FromState(L).push(L, list);
		}

		public static void Push<T>(IntPtr L, T[] array)
		{
			ObjectTranslator.FromState(L).push(L, array);
		}

		public static void Push<K, V>(IntPtr L, Dictionary<K, V> dictionary)
		{
			ObjectTranslator.FromState(L).push(L, dictionary);
		}

		/// <summary>
		/// A new Lua array holding the elements in order (nil for no sequence); vectors,
		/// quaternions and colours go in as tables, as Push gives them.
		/// </summary>
		public static void Push<T>(IntPtr L, IEnumerable<T> values)
		{
			if (values == null)
			{
				LuaDLL.lua_pushnil(L);
				return;
			}
			ObjectTranslator translator = ObjectTranslator.FromState(L);
			LuaDLL.lua_createtable(L, 0, 0);
			int i = 0;
			foreach (T value in values)
			{
				switch (value)
				{
					case Vector2 v2:
						Push(L, v2);
						break;
					case Vector3 v3:
						Push(L, v3);
						break;
					case Vector4 v4:
						Push(L, v4);
						break;
					case Quaternion q:
						Push(L, q);
						break;
					case Color c:
						Push(L, c);
						break;
					default:
						translator.push(L, value);
						break;
				}
				LuaDLL.lua_rawseti(L, -2, ++i);
			}
		}
	}
}
