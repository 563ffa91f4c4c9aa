/*
 * Lets Lua drive a UnityEngine.Experimental.Director.DirectorPlayer: create one, play a Playable,
 * stop it, and read or set its time and time update mode. Register installs the callbacks under
 * the type's full name, with Behaviour, the Unity class DirectorPlayer derives from, as the final
 * type. Every instance method expects the player itself at stack position 1, as a Lua colon call
 * supplies, so the checked counts include it. For example, player:SetTime(2.5) arrives with a
 * count of 2.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine.Experimental.Director;

namespace Lua.AutoWrap
{
	public class DirectorPlayerWrap
	{
		public DirectorPlayerWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] luaMethods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetTime", GetTime),
				new LuaMethod("GetTimeUpdateMode", GetTimeUpdateMode),
				new LuaMethod("Play", Play),
				new LuaMethod("SetTime", SetTime),
				new LuaMethod("SetTimeUpdateMode", SetTimeUpdateMode),
				new LuaMethod("Stop", Stop)
			};
			// No fields or properties are exposed, only the methods listed above.
			LuaField[] luaFields = new LuaField[0];
			LuaManager.RegisterLib(L, "UnityEngine.Experimental.Director.DirectorPlayer", typeof(DirectorPlayer), luaMethods, luaFields, typeof(UnityEngine.Behaviour));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				DirectorPlayer obj = new DirectorPlayer();
				LuaManager.Push(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: UnityEngine.Experimental.Director.DirectorPlayer.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(DirectorPlayer));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTime(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				DirectorPlayer obj = (DirectorPlayer)LuaManager.GetNetObject(L, 1);
				double o = obj.GetTime();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Experimental.Director.DirectorPlayer.GetTime" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTimeUpdateMode(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				DirectorPlayer obj = (DirectorPlayer)LuaManager.GetNetObject(L, 1);
				DirectorUpdateMode o = obj.GetTimeUpdateMode();
				// The enum reaches Lua as its underlying integer converted to a double, so scripts
				// compare it against numbers rather than names.
				LuaDLL.lua_pushnumber(L, (double)o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Experimental.Director.DirectorPlayer.GetTimeUpdateMode" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Play(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				DirectorPlayer obj = (DirectorPlayer)LuaManager.GetNetObject(L, 1);
				// Position 2 must hold a Playable; any other object there makes the cast throw
				// InvalidCastException.
				Playable arg1 = (Playable)LuaManager.GetNetObject(L, 2);
				obj.Play(arg1);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Experimental.Director.DirectorPlayer.Play" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetTime(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				DirectorPlayer obj = (DirectorPlayer)LuaManager.GetNetObject(L, 1);
				// The time is read as a double with no conversion, so a value such as 2.5 passes
				// through unchanged.
				double arg1 = (double)LuaManager.GetNumber(L, 2);
				obj.SetTime(arg1);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Experimental.Director.DirectorPlayer.SetTime" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetTimeUpdateMode(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				DirectorPlayer obj = (DirectorPlayer)LuaManager.GetNetObject(L, 1);
				// The mode goes from number to int to enum, mirroring GetTimeUpdateMode, so Lua
				// passes the integer it got from there. A fraction such as 1.9 becomes 1 first.
				DirectorUpdateMode arg1 = (DirectorUpdateMode)(int)LuaManager.GetNumber(L, 2);
				obj.SetTimeUpdateMode(arg1);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Experimental.Director.DirectorPlayer.SetTimeUpdateMode" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Stop(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				DirectorPlayer obj = (DirectorPlayer)LuaManager.GetNetObject(L, 1);
				obj.Stop();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Experimental.Director.DirectorPlayer.Stop" + count);
			return 0;
		}
	}
}
