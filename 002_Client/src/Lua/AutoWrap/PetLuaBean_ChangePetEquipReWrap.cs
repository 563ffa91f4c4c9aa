/*
 * Wraps PetLuaBean_ChangePetEquipRe for Lua: scripts build one from a ChangePetEquipRe and then
 * read or write six fields, five integers and one BagItem. Register lists a constructor and a type
 * query, gives every field a getter and a setter, and names PetLuaBeanBase as the parent type.
 * Getters take the bean from stack slot 1 and push one value. Setters take the bean from slot 1
 * and the new value from slot 3, push nothing and return 0. Each accessor calls luaL_error when
 * slot 1 yields no object.
 */
using System;
using Client;
using LanraRel.Bean;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class PetLuaBean_ChangePetEquipReWrap
	{
		public PetLuaBean_ChangePetEquipReWrap()
		{
			mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.New)),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.GetClassType))
			};
			// Each entry ties a name to its own getter and setter; ret and petVersion are looked
			// up with the same ids as in PetLuaBean_ChangePetReWrap, so both beans expose those
			// fields under matching names.
			LuaField[] regs2 = new LuaField[]
			{
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578158), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.get_ret), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.set_ret)),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578168), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.get_equipPosition), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.set_equipPosition)),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578198), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.get_removed), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.set_removed)),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578216), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.get_equip), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.set_equip)),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578230), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.get_groupId), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.set_groupId)),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578248), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.get_petVersion), new LuaCSFunction(PetLuaBean_ChangePetEquipReWrap.set_petVersion))
			};
			LuaManager.RegisterLib(L, "Client.PetLuaBean_ChangePetEquipRe", typeof(PetLuaBean_ChangePetEquipRe), regs, regs2, typeof(PetLuaBeanBase));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Exactly one argument is required, the ChangePetEquipRe handed to the bean's
			// constructor; any other count raises an error with the count appended, so a call with
			// no arguments appends 0.
			if (num == 1)
			{
				// GetNetObject returns a plain object, so a value of another type fails at this
				// cast with an InvalidCastException rather than a Lua error.
				ChangePetEquipRe changePetEquipRe = (ChangePetEquipRe)LuaManager.GetNetObject(L, 1);
				PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = new PetLuaBean_ChangePetEquipRe(changePetEquipRe);
				LuaManager.Push(L, petLuaBean_ChangePetEquipRe);
				return 1;
			}
			LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578272) + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the Type itself rather than an instance; the 1 returned counts that single
			// value.
			LuaManager.Push(L, typeof(PetLuaBean_ChangePetEquipRe));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_ret(IntPtr L)
		{
			// Slot 1 is the bean whose field is read; a null there raises a Lua error with a
			// message id specific to this getter.
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578412));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			LuaManager.Push(L, petLuaBean_ChangePetEquipRe.ret);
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
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			// The assigned value sits in slot 3, not slot 2; if GetNumber yields a fractional
			// number, the int cast truncates it, so 2.9 is stored as 2.
			petLuaBean_ChangePetEquipRe.ret = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_equipPosition(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578552));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			LuaManager.Push(L, petLuaBean_ChangePetEquipRe.equipPosition);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_equipPosition(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578642));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			// Same slot-3 rule and int cast as set_ret; no range check is made on the position
			// before it is stored.
			petLuaBean_ChangePetEquipRe.equipPosition = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_removed(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578732));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			LuaManager.Push(L, petLuaBean_ChangePetEquipRe.removed);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_removed(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578810));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			petLuaBean_ChangePetEquipRe.removed = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_equip(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578888));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			// Unlike the integer fields, equip is pushed as an object reference.
			LuaManager.Push(L, petLuaBean_ChangePetEquipRe.equip);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_equip(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(578962));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			// The value in slot 3 is cast straight to BagItem, so any other object type throws
			// InvalidCastException on this line.
			petLuaBean_ChangePetEquipRe.equip = (BagItem)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_groupId(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579036));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			LuaManager.Push(L, petLuaBean_ChangePetEquipRe.groupId);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_groupId(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579114));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			// Follows the integer setter pattern: bean from slot 1, value from slot 3 cast to int,
			// nothing pushed.
			petLuaBean_ChangePetEquipRe.groupId = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_petVersion(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				// This error id is the same one the petVersion getter in
				// PetLuaBean_ChangePetReWrap uses.
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(579192));
			}
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			LuaManager.Push(L, petLuaBean_ChangePetEquipRe.petVersion);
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
			PetLuaBean_ChangePetEquipRe petLuaBean_ChangePetEquipRe = (PetLuaBean_ChangePetEquipRe)luaObject;
			// The setter's error id likewise matches the petVersion setter in
			// PetLuaBean_ChangePetReWrap.
			petLuaBean_ChangePetEquipRe.petVersion = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
