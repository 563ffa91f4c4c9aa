/*
 * Exposes UnityEngine.LayerMask to Lua: a zero-argument constructor, the static NameToLayer and
 * GetMask lookups, and the integer value field, with System.Object as the base library. LayerMask
 * is a struct, so set_value edits an unboxed copy and writes it back for slot 1 with
 * SetValueObject, while the static lookups work only on their string arguments.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds UnityEngine.LayerMask for scripts: layer names, numbers and masks.
	/// </summary>
	public class LayerMaskWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("NameToLayer", NameToLayer),
				new LuaMethod("GetMask", GetMask),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("value", get_value, set_value),
			};
			LuaManager.RegisterLib(L, "UnityEngine.LayerMask", typeof(UnityEngine.LayerMask), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaManager.Push(L, new UnityEngine.LayerMask());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.LayerMask.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UnityEngine.LayerMask));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int NameToLayer(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// NameToLayer takes exactly one string and pushes Unity's layer index, which is -1 for
			// a name that matches no layer.
			if (count == 1)
			{
				string arg0 = LuaManager.GetString(L, 1);
				LuaManager.Push(L, UnityEngine.LayerMask.NameToLayer(arg0));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.LayerMask.NameToLayer" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetMask(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (true)
			{
				// Every argument, from slot 1 up to the top of the stack, is read as a layer name,
				// so GetMask accepts any count; with none the array is empty. For names on layers
				// 0 and 4 the pushed mask is 1 + 16 = 17.
				string[] arg0 = new string[count];
				for (int i = 0; i < count; i++)
				{
					arg0[i] = LuaManager.GetString(L, i + 1);
				}
				LuaManager.Push(L, UnityEngine.LayerMask.GetMask(arg0));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.LayerMask.GetMask" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_value(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name value");
			}
			UnityEngine.LayerMask obj = (UnityEngine.LayerMask)o;
			LuaManager.Push(L, obj.value);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_value(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name value");
			}
			UnityEngine.LayerMask obj = (UnityEngine.LayerMask)o;
			// A fractional number is truncated by the int cast, so 3.7 stores 3.
			obj.value = (int)LuaManager.GetNumber(L, 3);
			LuaManager.SetValueObject(L, 1, obj);
			return 0;
		}
	}
}
