/*
 * Makes Unity's AnimatorStateInfo struct usable from Lua scripts. Register builds one table of
 * callable methods (constructor, type query, IsName, IsTag) and one table of eight properties,
 * then hands both to LuaManager.RegisterLib together with the wrapped type. Each callback follows
 * the Lua C-function convention. It reads its arguments from the stack behind L, pushes any
 * results, and returns how many values it pushed. The callbacks share no state, so they can be
 * called in any order once Register has linked them into the Lua state.
 */
namespace Lua.AutoWrap
{
	using System;
	using LuaInterface;
	using UnityEngine;

	public class AnimatorStateInfoWrap
	{
		public AnimatorStateInfoWrap()
		{
			return;
		}
		public static void Register(IntPtr L)
		{
			// Each entry pairs a name looked up at run time with the static callback that Lua
			// invokes under that name.
			LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(AnimatorStateInfoWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(AnimatorStateInfoWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(163848), new LuaCSFunction(AnimatorStateInfoWrap.IsName)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(163864), new LuaCSFunction(AnimatorStateInfoWrap.IsTag)) };
			// Every property entry supplies a getter and passes null in the third slot, so no
			// setter callback is given for any of the eight properties.
			LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(163878), new LuaCSFunction(AnimatorStateInfoWrap.get_fullPathHash), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(163906), new LuaCSFunction(AnimatorStateInfoWrap.get_shortNameHash), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(163936), new LuaCSFunction(AnimatorStateInfoWrap.get_normalizedTime), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(158742), new LuaCSFunction(AnimatorStateInfoWrap.get_length), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(163968), new LuaCSFunction(AnimatorStateInfoWrap.get_speed), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(163982), new LuaCSFunction(AnimatorStateInfoWrap.get_speedMultiplier), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164016), new LuaCSFunction(AnimatorStateInfoWrap.get_tagHash), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164034), new LuaCSFunction(AnimatorStateInfoWrap.get_loop), null) };
			// The type is registered with typeof(ValueType) passed alongside the method and field
			// tables, matching the fact that AnimatorStateInfo is a struct.
			LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164046), typeof(AnimatorStateInfo), methods, fields, typeof(ValueType));
			return;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// The constructor accepts no Lua arguments. The pushed value is the default struct,
			// whose fields all hold zero.
			LuaManager.CheckArgsCount(L, 0);
			LuaManager.Push(L, new AnimatorStateInfo());
			// One value, the new struct, was pushed, so one is reported back to Lua.
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(AnimatorStateInfo));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsName(IntPtr L)
		{
			// The count must be exactly 2. A method-style call such as info:IsName(s) places the
			// struct at index 1 and the string at index 2. A call that passes only the struct
			// gives a count of 1 and reaches the error below.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				// The object read from index 1 is unboxed straight into the struct, so it must
				// actually be an AnimatorStateInfo.
				AnimatorStateInfo info = (AnimatorStateInfo) LuaManager.GetNetObject(L, 1);
				string name = LuaManager.GetString(L, 2);
				bool result = info.IsName(name);
				LuaDLL.lua_pushboolean(L, result);
				return 1;
			}
			// The error text is built from looked-up text followed by the argument count that was
			// actually received.
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164108) + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int IsTag(IntPtr L)
		{
			// This uses the same two-argument check as IsName, with a tag string at index 2
			// instead of a state name.
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				AnimatorStateInfo info = (AnimatorStateInfo) LuaManager.GetNetObject(L, 1);
				string tag = LuaManager.GetString(L, 2);
				bool result = info.IsTag(tag);
				LuaDLL.lua_pushboolean(L, result);
				return 1;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164234) + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_fullPathHash(IntPtr L)
		{
			// Every getter reads its receiver from stack index 1, where a Lua property access
			// places the object.
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				// When the receiver is null, a Lua error is raised with a message specific to this
				// property.
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164358));
			}
			// The receiver is unboxed into a copy of the struct, and the property is read from
			// that copy.
			AnimatorStateInfo info = (AnimatorStateInfo) obj;
			LuaManager.Push(L, info.fullPathHash);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_shortNameHash(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164446));
			}
			AnimatorStateInfo info = (AnimatorStateInfo) obj;
			LuaManager.Push(L, info.shortNameHash);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_normalizedTime(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164536));
			}
			AnimatorStateInfo info = (AnimatorStateInfo) obj;
			// The value is pushed exactly as the struct reports it, with no clamping or wrapping
			// applied here.
			LuaManager.Push(L, info.normalizedTime);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_length(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(160000));
			}
			AnimatorStateInfo info = (AnimatorStateInfo) obj;
			LuaManager.Push(L, info.length);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_speed(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164628));
			}
			AnimatorStateInfo info = (AnimatorStateInfo) obj;
			// As in the other getters, the value is read through the unboxed copy and one result
			// is returned.
			LuaManager.Push(L, info.speed);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_speedMultiplier(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164702));
			}
			AnimatorStateInfo info = (AnimatorStateInfo) obj;
			LuaManager.Push(L, info.speedMultiplier);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_tagHash(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164796));
			}
			AnimatorStateInfo info = (AnimatorStateInfo) obj;
			// The tag hash is pushed as an integer, just as the two name hashes above are.
			LuaManager.Push(L, info.tagHash);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_loop(IntPtr L)
		{
			object obj = LuaManager.GetLuaObject(L, 1);
			if (obj == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(164874));
			}
			AnimatorStateInfo info = (AnimatorStateInfo) obj;
			// This boolean property follows the same null check, unbox and push sequence as the
			// numeric getters.
			LuaManager.Push(L, info.loop);
			return 1;
		}
	}
}
