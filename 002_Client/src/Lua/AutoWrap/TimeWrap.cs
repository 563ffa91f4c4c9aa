/*
 * Exposes the static UnityEngine.Time clock to Lua as fields of the library, with System.Object as
 * the base. None of the callbacks reads an instance: the getters push the current static value.
 * Only timeScale and fixedDeltaTime have setters, which take the new value from slot 3; the other
 * six fields register a null setter. New always raises a Lua error.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds UnityEngine.Time for scripts: the game clock, read as fields of the library.
	/// </summary>
	public class TimeWrap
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
				new LuaField("time", get_time, null),
				new LuaField("deltaTime", get_deltaTime, null),
				new LuaField("unscaledTime", get_unscaledTime, null),
				new LuaField("unscaledDeltaTime", get_unscaledDeltaTime, null),
				new LuaField("realtimeSinceStartup", get_realtimeSinceStartup, null),
				new LuaField("frameCount", get_frameCount, null),
				new LuaField("timeScale", get_timeScale, set_timeScale),
				new LuaField("fixedDeltaTime", get_fixedDeltaTime, set_fixedDeltaTime),
			};
			LuaManager.RegisterLib(L, "UnityEngine.Time", typeof(UnityEngine.Time), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "No constructor for UnityEngine.Time class!");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UnityEngine.Time));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_time(IntPtr L)
		{
			LuaManager.Push(L, UnityEngine.Time.time);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_deltaTime(IntPtr L)
		{
			// deltaTime is the scaled number of seconds the last frame took.
			LuaManager.Push(L, UnityEngine.Time.deltaTime);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_unscaledTime(IntPtr L)
		{
			LuaManager.Push(L, UnityEngine.Time.unscaledTime);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_unscaledDeltaTime(IntPtr L)
		{
			LuaManager.Push(L, UnityEngine.Time.unscaledDeltaTime);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_realtimeSinceStartup(IntPtr L)
		{
			LuaManager.Push(L, UnityEngine.Time.realtimeSinceStartup);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_frameCount(IntPtr L)
		{
			LuaManager.Push(L, UnityEngine.Time.frameCount);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_timeScale(IntPtr L)
		{
			LuaManager.Push(L, UnityEngine.Time.timeScale);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_timeScale(IntPtr L)
		{
			// Setting timeScale scales time and deltaTime but not the unscaled fields. At 0.5,
			// deltaTime is about half of unscaledDeltaTime, and at 0 scaled time stops.
			UnityEngine.Time.timeScale = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_fixedDeltaTime(IntPtr L)
		{
			LuaManager.Push(L, UnityEngine.Time.fixedDeltaTime);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_fixedDeltaTime(IntPtr L)
		{
			// fixedDeltaTime is the fixed-step interval in seconds, so 0.02 means 50 fixed steps
			// per second.
			UnityEngine.Time.fixedDeltaTime = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
