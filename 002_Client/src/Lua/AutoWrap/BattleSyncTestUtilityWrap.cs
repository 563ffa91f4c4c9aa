#if USE_UWA
#else
#if UNITY_IPHONE || UNITY_XBOX360 || UNITY_64
using LuaInterface;
using Lua;
using System;
namespace Lua.AutoWrap
{
    public class BattleSyncTestUtilityWrap
    {
        public BattleSyncTestUtilityWrap()
		{
		
		}
		
        public static void Register(System.IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod(EncodedStrings.Get(157220), New),
			new LuaMethod(EncodedStrings.Get(157230), GetClassType),
			new LuaMethod(EncodedStrings.Get(220200), AfterCreated4BattleSyncTest),
			new LuaMethod(EncodedStrings.Get(220258), CreateTestRole),
			new LuaMethod(EncodedStrings.Get(220290), IsCreated4BattleSyncTest),
			};
			
			LuaField[] fields = new LuaField[]{
			};

            LuaManager.RegisterLib(L, "Client.BattleSync.BattleSyncTestUtility", typeof(Client.BattleSync.BattleSyncTestUtility), regs, fields, typeof(System.Object));
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int New(System.IntPtr L)
		{
			LuaDLL.luaL_error(L, EncodedStrings.Get(220342));
			return 0;
        }
		

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.BattleSync.BattleSyncTestUtility));
            return 1;
        }
		
		
        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int AfterCreated4BattleSyncTest(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                long arg0 = (long)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                Client.BattleSync.BattleSyncTestUtility.AfterCreated4BattleSyncTest(arg0, arg1);
                return 0;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(220510) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int CreateTestRole(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                long arg0 = (long)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                Client.BattleSync.BattleSyncTestUtility.CreateTestRole(arg0, arg1);
                return 0;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(220686) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int IsCreated4BattleSyncTest(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                long arg0 = (long)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                bool var = Client.BattleSync.BattleSyncTestUtility.IsCreated4BattleSyncTest(arg0, arg1);
                LuaDLL.lua_pushboolean(L, var);
                return 1;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(220836) + count);
            }
			return 0;
        }
    }
}
#endif
#endif
