/*
 * Binds the TweenAlpha component into Lua as a library of methods and float fields. Register pairs
 * each native callback with a name from AiVF0Wc6T and passes both arrays, with the TweenAlpha and
 * UITweener types, to LuaManager.RegisterLib. Lua scripts can reach these members only after
 * Register has run on their Lua state. Each callback reads its arguments from the Lua stack by
 * position, calls the matching TweenAlpha member, pushes any result and returns how many values it
 * pushed.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Lua.AutoWrap
{
	public class TweenAlphaWrap
	{
		public TweenAlphaWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			// Five callable entries: the constructor, the type query, the static Begin helper and
			// the two SetXToCurrentValue forwards.
			Lua.LuaMethod[] m = new Lua.LuaMethod[]
			{
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(New)),
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(GetClassType)),
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(728428), new LuaCSFunction(Begin)),
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760588), new LuaCSFunction(SetEndToCurrentValue)),
				new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760632), new LuaCSFunction(SetStartToCurrentValue))
			};
			// Each field has both a getter and a setter, so from, to and value are all readable
			// and writable from Lua.
			Lua.LuaField[] f = new Lua.LuaField[]
			{
				new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760680), new LuaCSFunction(get_from), new LuaCSFunction(set_from)),
				new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760692), new LuaCSFunction(get_to), new LuaCSFunction(set_to)),
				new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(10086), new LuaCSFunction(get_value), new LuaCSFunction(set_value))
			};
			// TweenAlpha is the bound type, and UITweener is passed as the last argument together
			// with the library name from AiVF0Wc6T.
			Lua.LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760700), typeof(TweenAlpha), m, f, typeof(UITweener));
		}

		/// <summary>
		/// Accepts only a call with no arguments and returns one new TweenAlpha; any other count
		/// raises a Lua error.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 0)
			{
				TweenAlpha o = new TweenAlpha();
				Lua.LuaManager.Push(L, o);
				result = 1;
			}
			else
			{
				// The argument count is appended to the message text, so a call with 2 arguments
				// reports 2; the 0 returned here means nothing was pushed.
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760724) + num);
				result = 0;
			}
			return result;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(TweenAlpha));
			return 1;
		}

		/// <summary>
		/// Expects exactly three arguments in order: the target GameObject, the duration and the
		/// target alpha; for example Begin(go, 0.5, 0) pushes the one tween that TweenAlpha.Begin
		/// returns.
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
				// Both numbers come from GetNumber and are narrowed to float before the call.
				float alphaTo = (float)Lua.LuaManager.GetNumber(L, 3);
				TweenAlpha o = TweenAlpha.Begin(go, tweenDuration, alphaTo);
				Lua.LuaManager.Push(L, o);
				result = 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760830) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Takes only the tween itself in slot 1 and pushes nothing, so the Lua call yields no
		/// values; SetStartToCurrentValue below follows the same pattern.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetEndToCurrentValue(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			int result;
			if (num == 1)
			{
				TweenAlpha tweenAlpha = (TweenAlpha)Lua.LuaManager.GetNetObject(L, 1);
				tweenAlpha.SetEndToCurrentValue();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(760940) + num);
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
				TweenAlpha tweenAlpha = (TweenAlpha)Lua.LuaManager.GetNetObject(L, 1);
				tweenAlpha.SetStartToCurrentValue();
				result = 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761080) + num);
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Getters take the object from slot 1 and raise a Lua error when it is null, then push the
		/// current field value as one result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_from(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761224));
			}
			TweenAlpha tweenAlpha = (TweenAlpha)luaObject;
			Lua.LuaManager.Push(L, tweenAlpha.from);
			return 1;
		}

		/// <summary>
		/// Setters read the new value from slot 3 and leave slot 2 unread, matching the object,
		/// key, value order of a Lua field assignment; nothing is pushed.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_from(IntPtr L)
		{
			object luaObject = Lua.LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(761296));
			}
			TweenAlpha tweenAlpha = (TweenAlpha)luaObject;
			tweenAlpha.from = (float)Lua.LuaManager.GetNumber(L, 3);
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
			TweenAlpha tweenAlpha = (TweenAlpha)luaObject;
			Lua.LuaManager.Push(L, tweenAlpha.to);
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
			TweenAlpha tweenAlpha = (TweenAlpha)luaObject;
			tweenAlpha.to = (float)Lua.LuaManager.GetNumber(L, 3);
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
			TweenAlpha tweenAlpha = (TweenAlpha)luaObject;
			Lua.LuaManager.Push(L, tweenAlpha.value);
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
			TweenAlpha tweenAlpha = (TweenAlpha)luaObject;
			tweenAlpha.value = (float)Lua.LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
