/*
 * Exposes the legacy UnityEngine.Animation component to Lua. Register adds a constructor, a
 * class-type query, playback methods and three properties to a library named after the type,
 * passing its base type, UnityEngine.Behaviour. Method callbacks choose an overload from the
 * stack's value count, which includes the component at index 1. Each calls the Unity method and
 * pushes a result only when that method returns one. A wrong count raises a Lua error that ends
 * with the count. Play modes and wrap modes cross between Lua and C# as integers.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds the legacy UnityEngine.Animation component for scripts: playing, fading and stopping its clips.
	/// </summary>
	public class AnimationWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("Play", Play),
				new LuaMethod("CrossFade", CrossFade),
				new LuaMethod("Stop", Stop),
				new LuaMethod("IsPlaying", IsPlaying),
				new LuaMethod("Rewind", Rewind),
				new LuaMethod("GetClipCount", GetClipCount),
			};
			// isPlaying is given a null setter, so scripts can read it but not assign it. clip and
			// wrapMode have both a getter and a setter.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("clip", get_clip, set_clip),
				new LuaField("isPlaying", get_isPlaying, null),
				new LuaField("wrapMode", get_wrapMode, set_wrapMode),
			};
			LuaManager.RegisterLib(L, "UnityEngine.Animation", typeof(UnityEngine.Animation), methods, fields, typeof(UnityEngine.Behaviour));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds a component; any argument leads to the error
			// branch.
			if (count == 0)
			{
				UnityEngine.Animation obj = new UnityEngine.Animation();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Animation.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UnityEngine.Animation));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Play(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Chooses the overload by count. anim:Play() is count 1 and plays the default clip,
			// anim:Play("run") is count 2, and anim:Play("run", mode) is count 3. Each pushes
			// Play's boolean result.
			if (count == 1)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.Play());
				return 1;
			}
			else if (count == 2)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				LuaManager.Push(L, obj.Play(arg0));
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				// The mode arrives as a Lua number, is truncated to int and is then cast to
				// PlayMode. The enum cast does not check that the value is defined.
				UnityEngine.PlayMode arg1 = (UnityEngine.PlayMode)(int)LuaManager.GetNumber(L, 3);
				LuaManager.Push(L, obj.Play(arg0, arg1));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Animation.Play" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CrossFade(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The fade length is optional. Count 2 uses CrossFade's default length, and count 3
			// passes the number as a float. Nothing is pushed, so the callback returns 0.
			if (count == 2)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				obj.CrossFade(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				float arg1 = (float)LuaManager.GetNumber(L, 3);
				obj.CrossFade(arg0, arg1);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Animation.CrossFade" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Stop(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Count 1 stops every clip on the component; count 2 stops only the named clip.
			if (count == 1)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				obj.Stop();
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				obj.Stop(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Animation.Stop" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsPlaying(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Unlike the isPlaying property, this takes a clip name and reports on that clip
			// alone.
			if (count == 2)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				LuaManager.Push(L, obj.IsPlaying(arg0));
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Animation.IsPlaying" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Rewind(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Same shape as Stop: with no name every clip is rewound, and with a name only that
			// clip is.
			if (count == 1)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				obj.Rewind();
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				string arg0 = LuaManager.GetString(L, 2);
				obj.Rewind(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Animation.Rewind" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClipCount(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.Animation obj = (UnityEngine.Animation)LuaManager.GetNetObject(L, 1);
				LuaManager.Push(L, obj.GetClipCount());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Animation.GetClipCount" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_clip(IntPtr L)
		{
			// Property getters fetch the component with GetLuaObject. A null result raises an
			// error that names the member.
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name clip");
			}
			UnityEngine.Animation obj = (UnityEngine.Animation)o;
			LuaManager.Push(L, obj.clip);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_clip(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name clip");
			}
			UnityEngine.Animation obj = (UnityEngine.Animation)o;
			// The setter takes the new clip from stack index 3 and skips index 2. A value of
			// another type makes the cast throw.
			obj.clip = (UnityEngine.AnimationClip)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_isPlaying(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name isPlaying");
			}
			UnityEngine.Animation obj = (UnityEngine.Animation)o;
			LuaManager.Push(L, obj.isPlaying);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_wrapMode(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name wrapMode");
			}
			UnityEngine.Animation obj = (UnityEngine.Animation)o;
			// wrapMode is pushed as its integer value, and set_wrapMode reads an integer back, so
			// scripts compare and assign numbers rather than names.
			LuaManager.Push(L, (int)obj.wrapMode);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_wrapMode(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name wrapMode");
			}
			UnityEngine.Animation obj = (UnityEngine.Animation)o;
			// A fractional number is truncated by the int cast before being cast to WrapMode; for
			// example, 2.7 becomes 2.
			obj.wrapMode = (UnityEngine.WrapMode)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
