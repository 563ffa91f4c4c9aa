#if USE_UWA
#else
#if UNITY_IPHONE || UNITY_XBOX360 || UNITY_64
using LuaInterface;
using Lua;
using System;
namespace Lua.AutoWrap
{
    public class BattleSyncInstanceWrap
    {
        public BattleSyncInstanceWrap()
		{
		
		}
		
        public static void Register(System.IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod(EncodedStrings.Get(157220), New),
			new LuaMethod(EncodedStrings.Get(157230), GetClassType),
			new LuaMethod(EncodedStrings.Get(218726), BattleSyncStart),
			new LuaMethod(EncodedStrings.Get(218760), BattleSyncStop),
			new LuaMethod(EncodedStrings.Get(218792), GetEnable),
			new LuaMethod(EncodedStrings.Get(218814), NotifyBuffPetChanged),
			new LuaMethod(EncodedStrings.Get(218858), NotifyGiveUpTrade),
			new LuaMethod(EncodedStrings.Get(218896), NotifyRecordTeammateRevive),
			new LuaMethod(EncodedStrings.Get(218952), NotifyRecordTrade),
			};
			
			LuaField[] fields = new LuaField[]{
			};

            LuaManager.RegisterLib(L, "Client.BattleSync.BattleSyncInstance", typeof(Client.BattleSync.BattleSyncInstance), regs, fields, typeof(System.Object));
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int New(System.IntPtr L)
		{
			LuaDLL.luaL_error(L, EncodedStrings.Get(218990));
			return 0;
        }
		

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.BattleSync.BattleSyncInstance));
            return 1;
        }
		
		
        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int BattleSyncStart(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Client.BattleSync.BattleSyncInstance.BattleSyncStart();
                return 0;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(219152) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int BattleSyncStop(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Client.BattleSync.BattleSyncInstance.BattleSyncStop();
                return 0;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(219298) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int GetEnable(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                bool var = Client.BattleSync.BattleSyncInstance.GetEnable();
                LuaDLL.lua_pushboolean(L, var);
                return 1;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(219442) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int NotifyBuffPetChanged(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                long arg0 = (long)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                Client.BattleSync.BattleSyncInstance.NotifyBuffPetChanged(arg0, arg1, arg2);
                return 0;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(219576) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int NotifyGiveUpTrade(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                long arg0 = (long)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                Client.BattleSync.BattleSyncInstance.NotifyGiveUpTrade(arg0, arg1);
                return 0;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(219732) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int NotifyRecordTeammateRevive(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 4)
            {
                long arg0 = (long)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                long arg2 = (long)LuaManager.GetNumber(L, 3);
                int arg3 = (int)LuaManager.GetNumber(L, 4);
                Client.BattleSync.BattleSyncInstance.NotifyRecordTeammateRevive(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(219882) + count);
            }
			return 0;
        }

        [MonoPInvokeCallbackAttribute (typeof (LuaCSFunction))]
        static int NotifyRecordTrade(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 5)
            {
                long arg0 = (long)LuaManager.GetNumber(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                int arg3 = (int)LuaManager.GetNumber(L, 4);
                bool arg4 = LuaManager.GetBoolean(L, 5);
                Client.BattleSync.BattleSyncInstance.NotifyRecordTrade(arg0, arg1, arg2, arg3, arg4);
                return 0;
            }
            else
            {
            	LuaDLL.luaL_error(L, EncodedStrings.Get(220050) + count);
            }
			return 0;
        }
    }
}
#endif
#endif
