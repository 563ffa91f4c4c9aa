/*
 * Exposes Client.PetLuaBean_PetExchangeSpiritRe to Lua. Register lists New, GetClassType and six
 * getter/setter pairs: ret, errorMsg, and two numbered career/spirit-type pairs. All of these go
 * to LuaManager.RegisterLib under the class name, with Client.PetLuaBeanBase as the parent type.
 * New wraps one LanraRel.Bean.PetExchangeSpiritRe argument in the client object. Each accessor
 * then takes the instance from stack slot 1 and reads or writes exactly one field, with no state
 * kept in the wrapper.
 */
using System;
using LanraRel.Bean;
using LuaInterface;
using Lua;
using System.Collections.Generic;using static JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Has no fields. All callbacks are static and act only on the Lua stack passed to them.
	/// </summary>
	public class PetLuaBean_PetExchangeSpiritReWrap
	{
		public PetLuaBean_PetExchangeSpiritReWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod(AiVF0Wc6T(157220), New),
			new LuaMethod(AiVF0Wc6T(157230), GetClassType),
			};

			// ret and errorMsg use the same key numbers as in the other wrappers here. The four
			// numbered fields use keys of their own.
			LuaField[] fields = new LuaField[] {
			new LuaField(AiVF0Wc6T(578158), get_ret, set_ret),
			new LuaField(AiVF0Wc6T(581008), get_errorMsg, set_errorMsg),
			new LuaField(AiVF0Wc6T(582166), get_petCareer1, set_petCareer1),
			new LuaField(AiVF0Wc6T(582190), get_spiritType1, set_spiritType1),
			new LuaField(AiVF0Wc6T(582216), get_petCareer2, set_petCareer2),
			new LuaField(AiVF0Wc6T(582240), get_spiritType2, set_spiritType2),
			};

			// The name string and the Type must match the class that New constructs and that
			// GetClassType pushes.
			LuaManager.RegisterLib(L, "Client.PetLuaBean_PetExchangeSpiritRe", typeof(Client.PetLuaBean_PetExchangeSpiritRe), regs, fields, typeof(Client.PetLuaBeanBase));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// With zero arguments the count check fails, and the error raised below ends in 0.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Any argument that is not a LanraRel.Bean.PetExchangeSpiritRe makes this cast
				// throw InvalidCastException.
				LanraRel.Bean.PetExchangeSpiritRe arg0 = (LanraRel.Bean.PetExchangeSpiritRe)LuaManager.GetNetObject(L, 1);
				Client.PetLuaBean_PetExchangeSpiritRe obj = new Client.PetLuaBean_PetExchangeSpiritRe(arg0);
				LuaManager.Push(L, obj);

				// One result is returned: the client object pushed just above.
				return 1;
			}

			LuaDLL.luaL_error(L, AiVF0Wc6T(582266) + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.PetLuaBean_PetExchangeSpiritRe));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ret(IntPtr L)
		{
			// If no object is found in slot 1, a Lua error is raised before the field is read.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(578412));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            LuaManager.Push(L, obj.ret);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_ret(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(578482));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            // Slot 3 holds the assigned value. If GetNumber yields a fractional value, the Int32
            // cast drops the fraction toward zero, so 3.8 becomes 3.
            obj.ret = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_errorMsg(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(581250));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            LuaManager.Push(L, obj.errorMsg);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_errorMsg(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(581330));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            // errorMsg is read as a string, so unlike the other five fields it has no numeric
            // cast.
            obj.errorMsg = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_petCareer1(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(582412));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            // petCareer1 and spiritType1 describe the first side of the pair; the fields ending in
            // 2 describe the second.
            LuaManager.Push(L, obj.petCareer1);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_petCareer1(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(582496));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            // Same slot-3 read and truncation as set_ret.
            obj.petCareer1 = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_spiritType1(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(582580));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            LuaManager.Push(L, obj.spiritType1);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_spiritType1(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(582666));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            // spiritType1 is written on its own, so changing it leaves petCareer1 untouched.
            obj.spiritType1 = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_petCareer2(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(582752));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            // petCareer2 is pushed as the Int32 held on the client object, and the getter returns
            // 1 for that single value.
            LuaManager.Push(L, obj.petCareer2);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_petCareer2(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(582836));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            // Same slot-3 read and truncation as the other numeric setters.
            obj.petCareer2 = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_spiritType2(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(582920));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            LuaManager.Push(L, obj.spiritType2);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_spiritType2(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(583006));
			}

			Client.PetLuaBean_PetExchangeSpiritRe obj = (Client.PetLuaBean_PetExchangeSpiritRe)o;
            // This is the last setter. It also reads slot 3, ignores slot 2 and returns no
            // results.
            obj.spiritType2 = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

	}

}
