/*
 * Exposes NGUI's TweenScale component to Lua, with its from and to scale vectors as read-write
 * fields and UITweener as the base library. Getters take the tween from slot 1 and push a Vector3.
 * Setters read a Vector3 from slot 3 with GetVector3 and assign it directly to the tween, with no
 * write-back step.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds NGUI's TweenScale for scripts: the scales it tweens between.
	/// </summary>
	public class TweenScaleWrap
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
				new LuaField("from", get_from, set_from),
				new LuaField("to", get_to, set_to),
			};
			LuaManager.RegisterLib(L, "TweenScale", typeof(TweenScale), methods, fields, typeof(UITweener));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TweenScale obj = new TweenScale();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: TweenScale.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(TweenScale));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_from(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name from");
			}
			TweenScale obj = (TweenScale)o;
			LuaManager.Push(L, obj.from);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_from(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name from");
			}
			TweenScale obj = (TweenScale)o;
			// The whole vector is replaced, so setting from to (1, 1, 1) makes the tween start at
			// unit scale.
			obj.from = LuaManager.GetVector3(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_to(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name to");
			}
			TweenScale obj = (TweenScale)o;
			LuaManager.Push(L, obj.to);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_to(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name to");
			}
			TweenScale obj = (TweenScale)o;
			// to is the scale the tween ends at; for example, (2, 2, 2) means double size.
			obj.to = LuaManager.GetVector3(L, 3);
			return 0;
		}
	}
}
