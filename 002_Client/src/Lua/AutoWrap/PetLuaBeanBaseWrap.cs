/*
 * Lets Lua create PetLuaBeanBase objects and read or write their BeanEnum, which crosses the
 * boundary as a plain integer. Register passes typeof(object) as the parent. The two change-bean
 * wraps in this set pass this type as their parent instead. Getters read the object from stack
 * slot 1, and the setter reads the new value from slot 3.
 */
using System;
using Client;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class PetLuaBeanBaseWrap
	{
		public PetLuaBeanBaseWrap()
		{
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(PetLuaBeanBaseWrap.New)),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(PetLuaBeanBaseWrap.GetClassType))
			};
			LuaField[] regs2 = new LuaField[]
			{
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577242), new LuaCSFunction(PetLuaBeanBaseWrap.get_BeanEnum), new LuaCSFunction(PetLuaBeanBaseWrap.set_BeanEnum))
			};
			LuaManager.RegisterLib(L, "Client.PetLuaBeanBase", typeof(PetLuaBeanBase), regs, regs2, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Only a zero-argument call constructs; otherwise the Lua error message gets the
			// argument count appended.
			if (num == 0)
			{
				PetLuaBeanBase o = new PetLuaBeanBase();
				LuaManager.Push(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577262) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(PetLuaBeanBase));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_BeanEnum(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577376));
			}
			PetLuaBeanBase petLuaBeanBase = (PetLuaBeanBase)luaObject;
			// The enum is pushed as its int value, so scripts see the same numbers that
			// PetLuaBeanEnumWrap registers under names.
			LuaManager.Push(L, (int)petLuaBeanBase.BeanEnum);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_BeanEnum(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(577456));
			}
			PetLuaBeanBase petLuaBeanBase = (PetLuaBeanBase)luaObject;
			// Slot 1 holds the object and slot 3 the new value; the int-to-enum cast does no range
			// check, so a number outside 0 to 19 is still stored as a BeanEnum.
			petLuaBeanBase.BeanEnum = (PetLuaBeanEnum)((int)LuaManager.GetNumber(L, 3));
			return 0;
		}
	}
}
