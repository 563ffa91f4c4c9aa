/*
 * Wraps PetLuaBean_ChangePetRe for Lua in the same shape as the equip-change wrap. It registers a
 * one-argument constructor taking a ChangePetRe, a type query, and getter/setter pairs for ret,
 * newStates, newGroupStats and petVersion, with PetLuaBeanBase as parent. The two list fields
 * convert differently: newStates is rebuilt from the Lua value through GetList_Int32.
 * newGroupStats is pushed with the generic Push<PetGroup> and read back only as an existing
 * List<PetGroup> object. The ret and petVersion accessors reuse the message ids of their
 * counterparts in PetLuaBean_ChangePetEquipReWrap.
 */
using System;
using System.Collections.Generic;
using Client;
using LanraRel.Bean;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class PetLuaBean_ChangePetReWrap
	{
		public PetLuaBean_ChangePetReWrap()
		{
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(PetLuaBean_ChangePetReWrap.New)),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(PetLuaBean_ChangePetReWrap.GetClassType))
			};
			LuaField[] regs2 = new LuaField[]
			{
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578158), new LuaCSFunction(PetLuaBean_ChangePetReWrap.get_ret), new LuaCSFunction(PetLuaBean_ChangePetReWrap.set_ret)),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579360), new LuaCSFunction(PetLuaBean_ChangePetReWrap.get_newStates), new LuaCSFunction(PetLuaBean_ChangePetReWrap.set_newStates)),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579382), new LuaCSFunction(PetLuaBean_ChangePetReWrap.get_newGroupStats), new LuaCSFunction(PetLuaBean_ChangePetReWrap.set_newGroupStats)),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578248), new LuaCSFunction(PetLuaBean_ChangePetReWrap.get_petVersion), new LuaCSFunction(PetLuaBean_ChangePetReWrap.set_petVersion))
			};
			LuaManager.RegisterLib(L, "Client.PetLuaBean_ChangePetRe", typeof(PetLuaBean_ChangePetRe), regs, regs2, typeof(PetLuaBeanBase));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Only one argument is accepted, the ChangePetRe passed to the bean's constructor; a
			// wrong count raises an error ending with that count.
			if (num == 1)
			{
				// A value that is not a ChangePetRe fails this cast with InvalidCastException.
				ChangePetRe changePetRe = (ChangePetRe)LuaManager.GetNetObject(L, 1);
				PetLuaBean_ChangePetRe petLuaBean_ChangePetRe = new PetLuaBean_ChangePetRe(changePetRe);
				LuaManager.Push(L, petLuaBean_ChangePetRe);
				return 1;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579412) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(PetLuaBean_ChangePetRe));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_ret(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578412));
			}
			PetLuaBean_ChangePetRe petLuaBean_ChangePetRe = (PetLuaBean_ChangePetRe)luaObject;
			LuaManager.Push(L, petLuaBean_ChangePetRe.ret);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_ret(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578482));
			}
			PetLuaBean_ChangePetRe petLuaBean_ChangePetRe = (PetLuaBean_ChangePetRe)luaObject;
			petLuaBean_ChangePetRe.ret = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_newStates(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579542));
			}
			PetLuaBean_ChangePetRe petLuaBean_ChangePetRe = (PetLuaBean_ChangePetRe)luaObject;
			// The list is handed to Push unchanged; how it appears on the Lua side is decided by
			// that Push overload.
			LuaManager.Push(L, petLuaBean_ChangePetRe.newStates);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_newStates(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579624));
			}
			PetLuaBean_ChangePetRe petLuaBean_ChangePetRe = (PetLuaBean_ChangePetRe)luaObject;
			// The field is replaced by whatever list GetList_Int32 returns for the value in slot
			// 3.
			petLuaBean_ChangePetRe.newStates = LuaManager.GetList_Int32(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_newGroupStats(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579706));
			}
			PetLuaBean_ChangePetRe petLuaBean_ChangePetRe = (PetLuaBean_ChangePetRe)luaObject;
			// The explicit PetGroup type argument selects the generic Push overload for this list.
			LuaManager.Push<PetGroup>(L, petLuaBean_ChangePetRe.newGroupStats);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_newGroupStats(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579796));
			}
			PetLuaBean_ChangePetRe petLuaBean_ChangePetRe = (PetLuaBean_ChangePetRe)luaObject;
			// Unlike newStates, no conversion happens here: slot 3 must already hold a
			// List<PetGroup> object, and anything else throws InvalidCastException.
			petLuaBean_ChangePetRe.newGroupStats = (List<PetGroup>)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_petVersion(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579192));
			}
			PetLuaBean_ChangePetRe petLuaBean_ChangePetRe = (PetLuaBean_ChangePetRe)luaObject;
			LuaManager.Push(L, petLuaBean_ChangePetRe.petVersion);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_petVersion(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579276));
			}
			PetLuaBean_ChangePetRe petLuaBean_ChangePetRe = (PetLuaBean_ChangePetRe)luaObject;
			// Cast to int like the other integer setters; nothing is pushed, hence the 0 returned.
			petLuaBean_ChangePetRe.petVersion = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
