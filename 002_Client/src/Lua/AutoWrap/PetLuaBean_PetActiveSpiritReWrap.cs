/*
 * Exposes Client.PetLuaBean_PetActiveSpiritRe to Lua. Register collects two static functions, New
 * and GetClassType, and six getter/setter pairs, then hands them to LuaManager.RegisterLib along
 * with the class name and Client.PetLuaBeanBase. New builds the client object from one
 * LanraRel.Bean.PetActiveSpiritRe argument. Each accessor after that finds the instance in stack
 * slot 1 and copies a single field into or out of it, so the wrapper itself keeps no state between
 * calls.
 */
using System;
using LanraRel.Bean;
using LuaInterface;
using Lua;
using System.Collections.Generic;using static JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Has no fields. Every callback is static and works only through the Lua state pointer L it
	/// receives.
	/// </summary>
	public class PetLuaBean_PetActiveSpiritReWrap
	{
		public PetLuaBean_PetActiveSpiritReWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			// Each entry pairs a key from AiVF0Wc6T with a callback. The wrappers in this document
			// all pass 157220 for New and 157230 for GetClassType.
			LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod(AiVF0Wc6T(157220), New),
			new LuaMethod(AiVF0Wc6T(157230), GetClassType),
			};

			// There are six fields. errorMsg travels as a string and the other five travel as
			// numbers cast to Int32.
			LuaField[] fields = new LuaField[] {
			new LuaField(AiVF0Wc6T(578158), get_ret, set_ret),
			new LuaField(AiVF0Wc6T(581008), get_errorMsg, set_errorMsg),
			new LuaField(AiVF0Wc6T(336626), get_petCareer, set_petCareer),
			new LuaField(AiVF0Wc6T(581028), get_spiritType, set_spiritType),
			new LuaField(AiVF0Wc6T(581052), get_usedTalentNum, set_usedTalentNum),
			new LuaField(AiVF0Wc6T(581082), get_spiritLevel, set_spiritLevel),
			};

			// The last argument, Client.PetLuaBeanBase, is passed to the registry as the parent
			// type of the registered class.
			LuaManager.RegisterLib(L, "Client.PetLuaBean_PetActiveSpiritRe", typeof(Client.PetLuaBean_PetActiveSpiritRe), regs, fields, typeof(Client.PetLuaBeanBase));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop returns the number of values on the stack, which is the argument count. A
			// call with two arguments therefore skips the branch below and gets an error message
			// ending in 2.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The single argument must already be a LanraRel.Bean.PetActiveSpiritRe. Any other
				// object makes this cast throw InvalidCastException.
				LanraRel.Bean.PetActiveSpiritRe arg0 = (LanraRel.Bean.PetActiveSpiritRe)LuaManager.GetNetObject(L, 1);
				Client.PetLuaBean_PetActiveSpiritRe obj = new Client.PetLuaBean_PetActiveSpiritRe(arg0);
				LuaManager.Push(L, obj);

				// Returning 1 tells Lua that one result, the new client object, is on the stack.
				return 1;
			}

			LuaDLL.luaL_error(L, AiVF0Wc6T(581108) + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.PetLuaBean_PetActiveSpiritRe));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ret(IntPtr L)
		{
			// Slot 1 holds the instance whose field is read. If LuaManager finds no object there,
			// a Lua error is raised in place of the read.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(578412));
			}

			// An object of another type in slot 1 passes the null check but makes this cast throw
			// InvalidCastException.
			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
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

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            // The new value is read from slot 3, and this setter never reads slot 2. If GetNumber
            // yields a fractional value, the Int32 cast truncates toward zero, so 2.7 becomes 2
            // and -2.7 becomes -2.
            obj.ret = (System.Int32)LuaManager.GetNumber(L, 3);
			// Returning 0 means the setter leaves no results for Lua.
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

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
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

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            // errorMsg is the one field in this class taken with GetString, so it skips the Int32
            // cast.
            obj.errorMsg = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_petCareer(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(338656));
			}

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            LuaManager.Push(L, obj.petCareer);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_petCareer(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(581410));
			}

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            // Same slot-3 read and Int32 truncation as set_ret.
            obj.petCareer = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_spiritType(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(581492));
			}

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            LuaManager.Push(L, obj.spiritType);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_spiritType(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(581576));
			}

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            obj.spiritType = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_usedTalentNum(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(581660));
			}

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            // usedTalentNum is pushed as the Int32 stored on the client object.
            LuaManager.Push(L, obj.usedTalentNum);
			return 1;
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_usedTalentNum(IntPtr L)
        {
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(581750));
			}

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            // Same slot-3 read and truncation as the other numeric setters.
            obj.usedTalentNum = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_spiritLevel(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(581840));
			}

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            LuaManager.Push(L, obj.spiritLevel);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_spiritLevel(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(581926));
			}

			Client.PetLuaBean_PetActiveSpiritRe obj = (Client.PetLuaBean_PetActiveSpiritRe)o;
            // This is the last of the numeric setters. It also reads slot 3 and ignores slot 2.
            obj.spiritLevel = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

	}

}
