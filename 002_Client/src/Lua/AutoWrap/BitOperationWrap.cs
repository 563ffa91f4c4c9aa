#if USE_UWA
#else
#if UNITY_IPHONE || UNITY_XBOX360 || UNITY_64
using LuaInterface;
using Lua;
using System;
namespace Lua.AutoWrap
{
    public class BitOperationWrap
    {
        public BitOperationWrap()
		{
		
		}
		
        public static void Register(System.IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod(EncodedStrings.Get(157220), New),
			new LuaMethod(EncodedStrings.Get(157230), GetClassType),
			new LuaMethod(EncodedStrings.Get(222124), And),
			new LuaMethod(EncodedStrings.Get(222134), Not),
			new LuaMethod(EncodedStrings.Get(222144), Or),
			new LuaMethod(EncodedStrings.Get(222152), Xor),
			};
			
			LuaField[] fields = new LuaField[]{
			};

            LuaManager.RegisterLib(L, EncodedStrings.Get(222162), typeof(Unique.BitOperation), regs, fields, typeof(System.Object));
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int New(System.IntPtr L)
        {
			int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Unique.BitOperation obj = new Unique.BitOperation();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(222204) + count);
            }

			return 0;
        }
		

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Unique.BitOperation));
            return 1;
        }
		
		
        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int And(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int o = Unique.BitOperation.And(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(222314) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int Not(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int o = Unique.BitOperation.Not(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(222424) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int Or(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int o = Unique.BitOperation.Or(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(222534) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int Xor(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int o = Unique.BitOperation.Xor(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(222642) + count);
            }
			return 0;
        }
    }
}
#endif
#endif
