/*
 * Exposes the UnityEngine.Light component to Lua through a constructor, a type query and four
 * read-write fields, with UnityEngine.Behaviour as the base library. Each getter fetches the light
 * from slot 1 and pushes one value. Each setter reads the new value from slot 3 and assigns it
 * straight onto the component; unlike the struct wrappers, no copy is written back after a set.
 * The type field travels as an integer, matching the values LightTypeWrap registers.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds UnityEngine.Light for scripts: its kind, colour, intensity and culling mask.
	/// </summary>
	public class LightWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};
			LuaField[] fields = new LuaField[]
			{
				new LuaField("type", get_type, set_type),
				new LuaField("color", get_color, set_color),
				new LuaField("intensity", get_intensity, set_intensity),
				new LuaField("cullingMask", get_cullingMask, set_cullingMask),
			};
			LuaManager.RegisterLib(L, "UnityEngine.Light", typeof(UnityEngine.Light), methods, fields, typeof(UnityEngine.Behaviour));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument form exists; passing any argument raises a Lua error.
			if (count == 0)
			{
				UnityEngine.Light obj = new UnityEngine.Light();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Light.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UnityEngine.Light));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_type(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			UnityEngine.Light obj = (UnityEngine.Light)o;
			// The enum is pushed as its integer value, so scripts compare it with the numbers in
			// the UnityEngine.LightType library.
			LuaManager.Push(L, (int)obj.type);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_type(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			UnityEngine.Light obj = (UnityEngine.Light)o;
			// The number is cast to int and then to LightType; the enum cast does not check that
			// the result is one of the four registered values.
			obj.type = (UnityEngine.LightType)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_color(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			UnityEngine.Light obj = (UnityEngine.Light)o;
			LuaManager.Push(L, obj.color);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_color(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			UnityEngine.Light obj = (UnityEngine.Light)o;
			// The colour is read with GetColor and replaces the old one whole; none of the old
			// colour's components are kept.
			obj.color = LuaManager.GetColor(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_intensity(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name intensity");
			}
			UnityEngine.Light obj = (UnityEngine.Light)o;
			LuaManager.Push(L, obj.intensity);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_intensity(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name intensity");
			}
			UnityEngine.Light obj = (UnityEngine.Light)o;
			obj.intensity = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_cullingMask(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name cullingMask");
			}
			UnityEngine.Light obj = (UnityEngine.Light)o;
			LuaManager.Push(L, obj.cullingMask);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_cullingMask(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name cullingMask");
			}
			UnityEngine.Light obj = (UnityEngine.Light)o;
			// The culling mask is a layer bit mask, such as one built by LayerMask.GetMask; a
			// fractional number is truncated by the int cast.
			obj.cullingMask = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
