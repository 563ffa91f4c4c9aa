/*
 * Exposes UnityEngine.Keyframe to Lua as a library with a constructor, a type query and four
 * read-write fields. Register hands the method and field tables to LuaManager.RegisterLib under
 * the name UnityEngine.Keyframe, with System.Object as the base. Each callback reads its inputs
 * from the Lua stack, pushes its result and returns how many values it pushed. Keyframe is a
 * struct, so every setter edits an unboxed copy and then writes that copy back for stack slot 1;
 * the callbacks share no state beyond the value held on the Lua side.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds UnityEngine.Keyframe for scripts: a key of an AnimationCurve, copied in and out by value.
	/// </summary>
	public class KeyframeWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};
			// Each field pairs a getter and a setter; scripts reach the four keyframe members only
			// through these, not through methods.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("time", get_time, set_time),
				new LuaField("value", get_value, set_value),
				new LuaField("inTangent", get_inTangent, set_inTangent),
				new LuaField("outTangent", get_outTangent, set_outTangent),
			};
			LuaManager.RegisterLib(L, "UnityEngine.Keyframe", typeof(UnityEngine.Keyframe), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// The overload is chosen by argument count alone. Two numbers give time and value with
			// both tangents 0, so New(0.5, 1) gives time 0.5, value 1, inTangent 0 and outTangent
			// 0; four numbers set every member.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				float arg0 = (float)LuaManager.GetNumber(L, 1);
				float arg1 = (float)LuaManager.GetNumber(L, 2);
				LuaManager.Push(L, new UnityEngine.Keyframe(arg0, arg1, 0f, 0f));
				return 1;
			}
			else if (count == 4)
			{
				float arg0 = (float)LuaManager.GetNumber(L, 1);
				float arg1 = (float)LuaManager.GetNumber(L, 2);
				float arg2 = (float)LuaManager.GetNumber(L, 3);
				float arg3 = (float)LuaManager.GetNumber(L, 4);
				LuaManager.Push(L, new UnityEngine.Keyframe(arg0, arg1, arg2, arg3));
				return 1;
			}
			else
			{
				// Any other count, such as 3, raises a Lua error whose message has the count
				// appended right after the method name.
				LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Keyframe.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UnityEngine.Keyframe));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_time(IntPtr L)
		{
			// Slot 1 holds the keyframe the field is read from; a null lookup raises a Lua error
			// naming the member.
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name time");
			}
			// Casting from object unboxes a copy of the struct, so changes to obj do not reach the
			// stored value by themselves.
			UnityEngine.Keyframe obj = (UnityEngine.Keyframe)o;
			LuaManager.Push(L, obj.time);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_time(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name time");
			}
			UnityEngine.Keyframe obj = (UnityEngine.Keyframe)o;
			// The new value comes from slot 3 and is cast to float before it is stored on the
			// copy.
			obj.time = (float)LuaManager.GetNumber(L, 3);
			// The cast above produced a copy, so the edited keyframe must be handed back for slot
			// 1; without this call the assignment would be lost when the method returns.
			LuaManager.SetValueObject(L, 1, obj);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_value(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name value");
			}
			UnityEngine.Keyframe obj = (UnityEngine.Keyframe)o;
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
			UnityEngine.Keyframe obj = (UnityEngine.Keyframe)o;
			obj.value = (float)LuaManager.GetNumber(L, 3);
			LuaManager.SetValueObject(L, 1, obj);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_inTangent(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name inTangent");
			}
			UnityEngine.Keyframe obj = (UnityEngine.Keyframe)o;
			LuaManager.Push(L, obj.inTangent);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_inTangent(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name inTangent");
			}
			UnityEngine.Keyframe obj = (UnityEngine.Keyframe)o;
			obj.inTangent = (float)LuaManager.GetNumber(L, 3);
			LuaManager.SetValueObject(L, 1, obj);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_outTangent(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name outTangent");
			}
			UnityEngine.Keyframe obj = (UnityEngine.Keyframe)o;
			LuaManager.Push(L, obj.outTangent);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_outTangent(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "unknown member name outTangent");
			}
			UnityEngine.Keyframe obj = (UnityEngine.Keyframe)o;
			obj.outTangent = (float)LuaManager.GetNumber(L, 3);
			LuaManager.SetValueObject(L, 1, obj);
			return 0;
		}
	}
}
