/*
 * Binds the TweenColor component into Lua with the same layout as TweenAlphaWrap, except that the
 * Begin argument and the from, to and value fields are Colors rather than floats. Register builds
 * the method and field tables and hands them to LuaManager.RegisterLib with the TweenColor and
 * UITweener types, so scripts can use these members only after it has run. Each callback checks
 * its arguments, reads them from the Lua stack by position, forwards to TweenColor and returns how
 * many values it pushed.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Lua.AutoWrap
{
	public class TweenColorWrap
	{
		public TweenColorWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			// Uses the same AiVF0Wc6T ids as TweenAlphaWrap for all five method names, so both
			// libraries request identical names.
			Lua.LuaMethod[] m = new Lua.LuaMethod[]
			{
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(New)),
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(GetClassType)),
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(728428), new LuaCSFunction(Begin)),
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760588), new LuaCSFunction(SetEndToCurrentValue)),
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760632), new LuaCSFunction(SetStartToCurrentValue))
			};
			// The field name ids also match TweenAlphaWrap; only the value type differs, with
			// every accessor converting through GetColor or pushing a Color.
			Lua.LuaField[] f = new Lua.LuaField[]
			{
				new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760680), new LuaCSFunction(get_from), new LuaCSFunction(set_from)),
				new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760692), new LuaCSFunction(get_to), new LuaCSFunction(set_to)),
				new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(10086), new LuaCSFunction(get_value), new LuaCSFunction(set_value))
			};
			// Only the library name id and the bound type differ here from the TweenAlpha
			// registration.
			Lua.LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761504), typeof(TweenColor), m, f, typeof(UITweener));
		}

		/// <summary>
		/// Accepts only a call with no arguments; any other count raises a Lua error ending in that
		/// count and pushes nothing.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 0)
			{
				TweenColor o = new TweenColor();
				Lua.LuaManager.Push(L, o);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761528) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(TweenColor));
			return 1;
		}

		/// <summary>
		/// Expects exactly three arguments: the GameObject, the duration and the target Color, and
		/// pushes the tween that TweenColor.Begin returns.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Begin(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 3)
			{
				GameObject go = (GameObject)Lua.LuaManager.GetNetObject(L, 1);
				float tweenDuration = (float)Lua.LuaManager.GetNumber(L, 2);
				// The color comes from slot 3 through GetColor, whereas the duration is a number
				// narrowed to float.
				Color colorTo = Lua.LuaManager.GetColor(L, 3);
				TweenColor o = TweenColor.Begin(go, tweenDuration, colorTo);
				Lua.LuaManager.Push(L, o);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761634) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Needs exactly one argument, the tween in slot 1, and returns no values;
		/// SetStartToCurrentValue below is identical apart from the member it forwards to.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetEndToCurrentValue(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				TweenColor tweenColor = (TweenColor)Lua.LuaManager.GetNetObject(L, 1);
				tweenColor.SetEndToCurrentValue();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761744) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetStartToCurrentValue(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				TweenColor tweenColor = (TweenColor)Lua.LuaManager.GetNetObject(L, 1);
				tweenColor.SetStartToCurrentValue();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761884) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Getters share the error ids used by TweenAlphaWrap; a null object in slot 1 raises a Lua
		/// error before the cast and push.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_from(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761224));
			}
			TweenColor tweenColor = (TweenColor)luaObject;
			Lua.LuaManager.Push(L, tweenColor.from);
			return 1;
		}

		/// <summary>
		/// As with the float version, the new value is read from slot 3 with slot 2 left unread,
		/// and the setter returns no values.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_from(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761296));
			}
			TweenColor tweenColor = (TweenColor)luaObject;
			// GetColor converts the Lua argument in slot 3 into a Color before it is stored.
			tweenColor.from = Lua.LuaManager.GetColor(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_to(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761368));
			}
			TweenColor tweenColor = (TweenColor)luaObject;
			Lua.LuaManager.Push(L, tweenColor.to);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_to(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761436));
			}
			TweenColor tweenColor = (TweenColor)luaObject;
			tweenColor.to = Lua.LuaManager.GetColor(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_value(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(380292));
			}
			TweenColor tweenColor = (TweenColor)luaObject;
			Lua.LuaManager.Push(L, tweenColor.value);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_value(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(380366));
			}
			TweenColor tweenColor = (TweenColor)luaObject;
			tweenColor.value = Lua.LuaManager.GetColor(L, 3);
			return 0;
		}
	}
}
