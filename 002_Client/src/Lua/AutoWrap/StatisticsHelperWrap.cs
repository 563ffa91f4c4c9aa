/*
 * Exposes the static Client.StatisticsHelper to Lua as "Client.StatisticsHelper", with four
 * callbacks and no fields. Lua cannot construct it, because New only raises an error. The two
 * record getters take no arguments and forward to the matching static methods. The PVE result is
 * pushed as an array of LuaStatisticsData, and the PVP result as a single LuaPVPStatisticsData.
 */
namespace Lua.AutoWrap
{
    public class StatisticsHelperWrap
    {
        public StatisticsHelperWrap()
        {
            RuntimeProtection.Loader.Init();
        }
        public static void Register(System.IntPtr L)
        {
            Lua.LuaMethod[] array1 = new Lua.LuaMethod[] { new Lua.LuaMethod(StringProtection.Decoder.Get(157220),
                                                             new LuaInterface.LuaCSFunction(New)), new
                                                             Lua.LuaMethod(StringProtection.Decoder.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)), new
                                                             Lua.LuaMethod(StringProtection.Decoder.Get(733090), new LuaInterface.LuaCSFunction(GetPVEDamageRecord)), new
                                                             Lua.LuaMethod(StringProtection.Decoder.Get(733130), new LuaInterface.LuaCSFunction(GetPVPDamageRecord))};
            // No fields are registered, so from Lua the type offers only the four methods.
            Lua.LuaField[] array2 = new Lua.LuaField[0];
            Lua.LuaManager.RegisterLib(L, "Client.StatisticsHelper", typeof(Client.StatisticsHelper), array1,
            array2,
            typeof(object));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // Raises a Lua error every time, whatever arguments are passed, so Lua cannot create
            // an instance.
            LuaInterface.LuaDLL.luaL_error(L, "" + StringProtection.Decoder.Get(733170));
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]

        private static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.StatisticsHelper));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPVEDamageRecord(System.IntPtr L)
        {
            // Any argument at all, for example one, is rejected with a Lua error ending in the
            // count, "1". With no arguments the array is pushed as one result through the generic
            // Push.
            int int1 = LuaInterface.LuaDLL.lua_gettop(L);
            if (int1 == 0)
            {
                Client.LuaStatisticsData[] array1 = Client.StatisticsHelper.GetPVEDamageRecord();
                Lua.LuaManager.Push<Client.LuaStatisticsData>(L, array1);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L,
            StringProtection.Decoder.Get(733306) +
            int1);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPVPDamageRecord(System.IntPtr L)
        {
            // Follows the same zero-argument rule as the PVE getter, but the result is a single
            // object and is pushed with the non-generic Push.
            int int1 = LuaInterface.LuaDLL.lua_gettop(L);
            if (int1 == 0)
            {
                Client.LuaPVPStatisticsData luaPVPStatisticsData1 =
                Client.StatisticsHelper.GetPVPDamageRecord();
                Lua.LuaManager.Push(L, luaPVPStatisticsData1);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L,
            StringProtection.Decoder.Get(733454) +
            int1);
            return 0;
        }
    }
}
