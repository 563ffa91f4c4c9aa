/*
 * Exposes the static gem helpers of Client.PlayerGemTools to Lua. Register lists nineteen
 * callbacks and registers them under "Client.PlayerGemTools", with System.Object as the final type
 * argument. Apart from New and GetClassType, every callback calls a static method, so its
 * arguments start at stack slot 1 with no instance in front of them. Each callback checks
 * lua_gettop against the counts it supports. Numbers are read by truncating to int, and optional
 * trailing booleans default to false. On success a callback pushes one result and returns 1; on a
 * wrong count it raises a Lua error that includes the count it received.
 */
using System;
using Lua;
using LuaInterface;
using Object = System.Object;

namespace Lua.AutoWrap
{
    public class PlayerGemToolsWrap
    {
        public PlayerGemToolsWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
        public static void Register(IntPtr L)
        {
            // The first two keys match the ones PlayerBaseDataWrap uses for New and GetClassType.
            // Every other key maps to exactly one static wrapper below.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626728), CanGemBeUpgraded),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626764), GetCurrentGemEchoLevel),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626812), GetEquipSlot),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626840), GetGemCanUpgradeListInBag),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626894), GetGemEchoByLevel),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626932), GetGemTypeBaseId),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(626968), GetGemTypeName),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627000), GetGemTypeValidSlotText),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627050), GetHostPlayerSpecialGemCount),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627110), GetHostPlayerTotalGemCount),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627166), GetHostPlayerTotalGemLevel),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627222), GetPlayerGemLevelSum),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627266), GetUpgradeCount),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627300), GetUpgradedItemID),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627338), GetUpgradeSrcId),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627372), IsGemNeedAttention),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627412), IsGemPluggable),
            };
            
            LuaField[] fields = new LuaField[]
            {
            };

            // System.Object is the final type argument here, where PlayerBaseDataWrap passes
            // CharacterBaseData.
            LuaManager.RegisterLib(L, "Client.PlayerGemTools", typeof(Client.PlayerGemTools), methods, fields, typeof(System.Object));
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                // Lua can construct an instance, but none of the other callbacks in this class
                // reads an instance from the stack.
                Client.PlayerGemTools obj = new Client.PlayerGemTools();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // On a wrong count, the message is the looked-up string followed by the number of
                // arguments received.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627444) + count);
                return 0;
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object for PlayerGemTools, not an instance. It reads no
            // arguments, so it does not check the count.
            LuaManager.Push(L, typeof(Client.PlayerGemTools));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CanGemBeUpgraded(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The three arguments are expected in this order: the bag object, an item id, then a
            // count.
            if (count == 3)
            {
                // CanGemBeUpgraded is static, so nothing precedes the bag and it sits in slot 1.
                // The direct cast fails if slot 1 holds another .NET type.
                Client.Stock.PlayerBag stock = (Client.Stock.PlayerBag)LuaManager.GetNetObject(L, 1);
                int id = (int)LuaManager.GetNumber(L, 2);
                // The local is named count2 because count already holds the argument count. A Lua
                // value of 5.9 arrives as 5.
                int count2 =  (int)LuaManager.GetNumber(L, 3);
                bool o = Client.PlayerGemTools.CanGemBeUpgraded(stock,id,count2);
                // The C# bool is pushed as a Lua boolean, not as 0 or 1.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627558) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCurrentGemEchoLevel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The PlayerInfo is taken from slot 1 with a direct cast, so passing any other
                // .NET object fails here.
                Client.PlayerInfo playerInfo = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
                int o = Client.PlayerGemTools.GetCurrentGemEchoLevel(playerInfo);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627698) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetEquipSlot(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                // Both arguments are truncated toward zero. For example, (2.0, 4.8) calls
                // GetEquipSlot(2, 4).
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                System.Int32 value2 = (System.Int32)LuaManager.GetNumber(L, 2);
                Metadata.EquipSlotConfig.Slot o = Client.PlayerGemTools.GetEquipSlot(value1,value2);
                // The result is a Metadata.EquipSlotConfig.Slot object, so it goes through
                // LuaManager.Push rather than a number or string push.
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627850) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetGemCanUpgradeListInBag(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // This callback takes no arguments. Passing any argument makes the count non-zero and
            // raises the error.
            if (count == 0)
            {
                System.Collections.Generic.IEnumerable<Client.Stock.StockItem> o = Client.PlayerGemTools.GetGemCanUpgradeListInBag();
                // The sequence goes to the generic Push overload typed by StockItem, and that
                // overload decides the form Lua receives.
                LuaManager.Push<Client.Stock.StockItem>(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(627982) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetGemEchoByLevel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                // A single truncated level selects the template, and the template object is pushed
                // through LuaManager.Push.
                Metadata.GemEchoTemplate o = Client.PlayerGemTools.GetGemEchoByLevel(value1);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(628140) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetGemTypeBaseId(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                // Single int in, int out. The result reaches Lua as a number.
                int o = Client.PlayerGemTools.GetGemTypeBaseId(value1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(628282) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetGemTypeName(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                String o = Client.PlayerGemTools.GetGemTypeName(value1);
                // The string result is pushed with lua_pushstring.
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(628422) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetGemTypeValidSlotText(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // This follows the same one-int-in, string-out pattern as GetGemTypeName.
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                String o = Client.PlayerGemTools.GetGemTypeValidSlotText(value1);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(628558) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetHostPlayerSpecialGemCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The count decides the boolean: with one argument it defaults to false, so a call
            // with 7 behaves like a call with 7 and false.
            if (count == 1)
            {
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                int o = Client.PlayerGemTools.GetHostPlayerSpecialGemCount(value1, false);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 2)
            {
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                // GetBoolean reads slot 2, the second argument, as the boolean.
                bool value2 = LuaManager.GetBoolean(L, 2);
                int o = Client.PlayerGemTools.GetHostPlayerSpecialGemCount(value1,value2);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(628712) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetHostPlayerTotalGemCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // With zero arguments, the boolean defaults to false. A single argument supplies it
            // explicitly.
            if (count == 0)
            {
                int o = Client.PlayerGemTools.GetHostPlayerTotalGemCount(false);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 1)
            {
                // In the one-argument form, the boolean is slot 1 because there is no instance or
                // id before it.
                bool value1 = LuaManager.GetBoolean(L, 1);
                int o = Client.PlayerGemTools.GetHostPlayerTotalGemCount(value1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(628876) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetHostPlayerTotalGemLevel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // This uses the same zero-or-one argument pattern as GetHostPlayerTotalGemCount, with
            // false as the default.
            if (count == 0)
            {
                int o = Client.PlayerGemTools.GetHostPlayerTotalGemLevel(false);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 1)
            {
                bool value1 = LuaManager.GetBoolean(L, 1);
                int o = Client.PlayerGemTools.GetHostPlayerTotalGemLevel(value1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(629036) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetPlayerGemLevelSum(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The local is named stock, but it holds a PlayerInfo read from slot 1.
                Client.PlayerInfo stock = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
                int o = Client.PlayerGemTools.GetPlayerGemLevelSum(stock);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(629196) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetUpgradeCount(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                // The item id comes first and the level second, each truncated. For example,
                // (1001.0, 3.5) calls GetUpgradeCount(1001, 3).
                int itemID = (int)LuaManager.GetNumber(L, 1);
                int level = (int)LuaManager.GetNumber(L, 2);
                int o = Client.PlayerGemTools.GetUpgradeCount(itemID,level);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(629344) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetUpgradedItemID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                // The id is truncated to Int32 and the int result is pushed as a Lua number.
                int o = Client.PlayerGemTools.GetUpgradedItemID(value1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(629482) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetUpgradeSrcId(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                // This uses the same one-int-in, int-out shape as GetUpgradedItemID.
                int o = Client.PlayerGemTools.GetUpgradeSrcId(value1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(629624) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IsGemNeedAttention(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // With no argument, ignoreLock defaults to false.
                bool o = Client.PlayerGemTools.IsGemNeedAttention(false);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 1)
            {
                // With one argument, slot 1 supplies ignoreLock directly.
                bool ignoreLock = LuaManager.GetBoolean(L, 1);
                bool o = Client.PlayerGemTools.IsGemNeedAttention(ignoreLock);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(629762) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IsGemPluggable(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                // All three numbers are truncated to Int32 and passed in stack order. For example,
                // (1, 2.9, 3) calls IsGemPluggable(1, 2, 3).
                System.Int32 value1 = (System.Int32)LuaManager.GetNumber(L, 1);
                System.Int32 value2 = (System.Int32)LuaManager.GetNumber(L, 2);
                System.Int32 value3 = (System.Int32)LuaManager.GetNumber(L, 3);
                bool o = Client.PlayerGemTools.IsGemPluggable(value1,value2,value3);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                // Any count other than three raises the error, including the zero- and
                // one-argument counts that other callbacks in this class accept.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(629906) + count);
                return 0;
            }
        }
    }
}
