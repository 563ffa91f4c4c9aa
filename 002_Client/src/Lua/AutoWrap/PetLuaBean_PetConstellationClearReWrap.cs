/*
 * Exposes Client.PetLuaBean_PetConstellationClearRe to Lua in the same shape as the other wrappers
 * here, but with only the ret field. Register passes New, GetClassType and one getter/setter pair
 * to LuaManager.RegisterLib. New wraps a single LanraRel.Bean.PetConstellationClearRe argument.
 */
using System;
using LanraRel.Bean;
using LuaInterface;
using Lua;
using System.Collections.Generic;using static JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ;

namespace Lua.AutoWrap
{
	public class PetLuaBean_PetConstellationClearReWrap
	{
		public PetLuaBean_PetConstellationClearReWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod(AiVF0Wc6T(157220), New),
			new LuaMethod(AiVF0Wc6T(157230), GetClassType),
			};

			LuaField[] fields = new LuaField[] {
			new LuaField(AiVF0Wc6T(578158), get_ret, set_ret),
			};

			LuaManager.RegisterLib(L, "Client.PetLuaBean_PetConstellationClearRe", typeof(Client.PetLuaBean_PetConstellationClearRe), regs, fields, typeof(Client.PetLuaBeanBase));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with exactly one argument constructs an object. Zero or two arguments
			// fall through to the error, which has the count appended.
			if (count == 1)
			{
				LanraRel.Bean.PetConstellationClearRe arg0 = (LanraRel.Bean.PetConstellationClearRe)LuaManager.GetNetObject(L, 1);
				Client.PetLuaBean_PetConstellationClearRe obj = new Client.PetLuaBean_PetConstellationClearRe(arg0);
				LuaManager.Push(L, obj);

				return 1;
			}

			LuaDLL.luaL_error(L, AiVF0Wc6T(582012) + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the Type itself rather than an instance, and returns 1 for that single value.
			LuaManager.Push(L, typeof(Client.PetLuaBean_PetConstellationClearRe));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_ret(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, AiVF0Wc6T(578412));
			}

			Client.PetLuaBean_PetConstellationClearRe obj = (Client.PetLuaBean_PetConstellationClearRe)o;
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

			Client.PetLuaBean_PetConstellationClearRe obj = (Client.PetLuaBean_PetConstellationClearRe)o;
            // The value comes from slot 3. A fractional number is truncated toward zero by the
            // Int32 cast, so 5.9 becomes 5.
            obj.ret = (System.Int32)LuaManager.GetNumber(L, 3);
			return 0;
		}

	}

}
