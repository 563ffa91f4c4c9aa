/*
 * Exposes the UIPlayTween component to Lua by registering a constructor, a type query, a Play
 * method and eleven field accessors with LuaManager. Each callback reads its arguments from the
 * Lua stack L, converts them to C# types, and returns how many values it pushed back. Instance
 * accessors take the object at stack index 1, and setters take the new value at index 3, after the
 * key at index 2. Enum fields cross as integers, so Lua reads and writes their numeric values. The
 * callbacks are private and reached only through the tables that Register hands to
 * LuaManager.RegisterLib.
 */
namespace Lua.AutoWrap
{
	using System;
	using System.Collections.Generic;
	using LuaInterface;

	public class UIPlayTweenWrap
	{
		public UIPlayTweenWrap()
		{
		}

		/// <summary>
		/// The strings in both tables are the names Lua code uses, so renaming an entry changes the
		/// script-side API even though the C# callback stays the same.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each entry binds a Lua-visible method name to the static callback that runs when a
			// script calls it.
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("Play", Play),
			};

			// Each entry binds a field name to a getter and a setter, so reading or assigning the
			// field from Lua goes through these callbacks rather than touching the component
			// directly.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("current", get_current, set_current),
				new LuaField("tweenTarget", get_tweenTarget, set_tweenTarget),
				new LuaField("tweenGroup", get_tweenGroup, set_tweenGroup),
				new LuaField("trigger", get_trigger, set_trigger),
				new LuaField("playDirection", get_playDirection, set_playDirection),
				new LuaField("resetOnPlay", get_resetOnPlay, set_resetOnPlay),
				new LuaField("resetIfDisabled", get_resetIfDisabled, set_resetIfDisabled),
				new LuaField("ifDisabledOnPlay", get_ifDisabledOnPlay, set_ifDisabledOnPlay),
				new LuaField("disableWhenFinished", get_disableWhenFinished, set_disableWhenFinished),
				new LuaField("includeChildren", get_includeChildren, set_includeChildren),
				new LuaField("onFinished", get_onFinished, set_onFinished),
			};

			// The wrapped type and MonoBehaviour are passed together with both tables under the
			// single library name UIPlayTween.
			LuaManager.RegisterLib(L, "UIPlayTween", typeof(global::UIPlayTween), methods, fields, typeof(UnityEngine.MonoBehaviour));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop returns the number of arguments passed. Only a zero-argument call
			// constructs an object, for example UIPlayTween.New() pushes one value and returns 1.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				global::UIPlayTween obj = new global::UIPlayTween();
				LuaManager.Push(L, obj);
				return 1;
			}

			// The argument count is appended with no separator. UIPlayTween.New(x) reports a
			// message ending in "New1". In standard Lua, luaL_error raises an error and does not
			// return, so the return after it only satisfies the C# signature.
			LuaDLL.luaL_error(L, "invalid arguments to method: UIPlayTween.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Arguments are ignored. Only the System.Type of the component is pushed, as one
			// result.
			LuaManager.Push(L, typeof(global::UIPlayTween));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Play(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly two arguments are needed. A colon call such as obj:Play(true) places obj at
			// index 1 and the flag at index 2. Any other count goes to the error below.
			if (count == 2)
			{
				global::UIPlayTween obj = (global::UIPlayTween)LuaManager.GetNetObject(L, 1);
				bool arg0 = LuaManager.GetBoolean(L, 2);
				// Nothing is pushed back, so the call returns 0 results to Lua.
				obj.Play(arg0);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: UIPlayTween.Play" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_current(IntPtr L)
		{
			// The cast to UnityEngine.Object makes overload resolution pick the Push overload for
			// Unity objects rather than a more general one.
			LuaManager.Push(L, (UnityEngine.Object)global::UIPlayTween.current);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_current(IntPtr L)
		{
			// The field is static, so no instance is read or checked. Only the value at index 3 is
			// used.
			global::UIPlayTween.current = (global::UIPlayTween)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_tweenTarget(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			// A missing instance raises a Lua error naming the field, instead of letting the cast
			// and member access below fail on null. Every instance accessor in this class repeats
			// this check.
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index tweenTarget on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			LuaManager.Push(L, obj.tweenTarget);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_tweenTarget(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index tweenTarget on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// The value at index 3 is cast to GameObject. A value of another type makes the cast
			// throw rather than storing it.
			obj.tweenTarget = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_tweenGroup(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index tweenGroup on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			LuaManager.Push(L, obj.tweenGroup);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_tweenGroup(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index tweenGroup on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// The number from GetNumber is explicitly cast to int before being stored. If it
			// carries a fraction, such as 2.7, the cast truncates it to 2.
			obj.tweenGroup = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_trigger(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index trigger on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// The enum is pushed as its integer value, so Lua code compares trigger against
			// numbers, not names.
			LuaManager.Push(L, (int)obj.trigger);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_trigger(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index trigger on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// The number is cast first to int and then to the enum. C# does not check that the
			// integer matches a defined member, so any integer is stored as it is.
			obj.trigger = (AnimationOrTween.Trigger)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_playDirection(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index playDirection on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			LuaManager.Push(L, (int)obj.playDirection);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_playDirection(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index playDirection on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// Like trigger, the direction is written as a raw integer, with no range check against
			// the defined directions.
			obj.playDirection = (AnimationOrTween.Direction)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_resetOnPlay(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index resetOnPlay on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			LuaManager.Push(L, obj.resetOnPlay);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_resetOnPlay(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index resetOnPlay on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// GetBoolean reads index 3, the value side of a Lua assignment such as obj.resetOnPlay
			// = true.
			obj.resetOnPlay = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_resetIfDisabled(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index resetIfDisabled on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			LuaManager.Push(L, obj.resetIfDisabled);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_resetIfDisabled(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index resetIfDisabled on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			obj.resetIfDisabled = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ifDisabledOnPlay(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ifDisabledOnPlay on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// The enum condition is exposed as an integer, in the same way as trigger and
			// playDirection.
			LuaManager.Push(L, (int)obj.ifDisabledOnPlay);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ifDisabledOnPlay(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index ifDisabledOnPlay on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// Any integer from Lua is accepted here, in the same way as the other enum setters.
			obj.ifDisabledOnPlay = (AnimationOrTween.EnableCondition)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_disableWhenFinished(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index disableWhenFinished on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			LuaManager.Push(L, (int)obj.disableWhenFinished);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_disableWhenFinished(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index disableWhenFinished on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// The integer at index 3 becomes a DisableCondition through the same two-step cast.
			obj.disableWhenFinished = (AnimationOrTween.DisableCondition)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_includeChildren(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index includeChildren on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// The boolean is pushed directly, with no conversion.
			LuaManager.Push(L, obj.includeChildren);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_includeChildren(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index includeChildren on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			obj.includeChildren = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_onFinished(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onFinished on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// The generic Push overload is given EventDelegate as its element type for the
			// onFinished list.
			LuaManager.Push<EventDelegate>(L, obj.onFinished);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_onFinished(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index onFinished on a nil value");
			}

			global::UIPlayTween obj = (global::UIPlayTween)o;
			// Assignment replaces the whole onFinished list with the object at index 3 rather than
			// appending to it. A value that is not a List of EventDelegate makes the cast throw.
			obj.onFinished = (List<EventDelegate>)LuaManager.GetNetObject(L, 3);
			return 0;
		}
	}
}
