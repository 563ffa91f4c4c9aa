/*
 * Lua bindings for the stock item extensions. Register installs a table of four C functions as a
 * Lua library on the given state. Each function converts its first Lua argument to a StockItem and
 * forwards it to the matching ExtendedStockItem method. Each function accepts exactly one
 * argument; any other count raises a Lua error that has the count appended.
 */
using System;
using Client.Stock;
using LuaInterface;

namespace Client
{
    public static class ExtendedStockItemWrap
    {
        /// <summary>
        /// Pairs each Lua-visible name with its callback. Only the single-item use is bound here,
        /// not the whole-stack or counted variants.
        /// </summary>
        private static Lua.LuaMethod[] _methods = new Lua.LuaMethod[]
        {
            new Lua.LuaMethod("unreadable_name_use", new LuaCSFunction(UseEx)),
            new Lua.LuaMethod("unreadable_name_match_player", new LuaCSFunction(IsMatchPlayerEx)),
            new Lua.LuaMethod("unreadable_name_match_career", new LuaCSFunction(IsMatchPlayerCareerEx)),
            new Lua.LuaMethod("unreadable_name_match_level", new LuaCSFunction(IsMatchPlayerLevelEx)),
        };

        public static void Register(IntPtr L)
        {
            Lua.LuaManager.RegisterLib(L, "unreadable_library_name", _methods);
        }

        /// <summary>
        /// The attribute marks the method as a native callback, so it can be handed to Lua when the
        /// code is compiled ahead of time.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int UseEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                StockItem item = (StockItem)Lua.LuaManager.GetNetObject(L, 1);
                // Lua cannot pass the extra parameter here, so the server request always carries
                // 0.
                ExtendedStockItem.UseEx(item, 0);
                return 1;
            }
            LuaDLL.luaL_error(L, "unreadable_error_use" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsMatchPlayerEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                StockItem item = (StockItem)Lua.LuaManager.GetNetObject(L, 1);
                // The boolean result is pushed onto the Lua stack, and the return value 1 tells
                // Lua how many results were pushed.
                LuaDLL.lua_pushboolean(L, ExtendedStockItem.IsMatchPlayerEx(item));
                return 1;
            }
            LuaDLL.luaL_error(L, "unreadable_error_match_player" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsMatchPlayerCareerEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                StockItem item = (StockItem)Lua.LuaManager.GetNetObject(L, 1);
                LuaDLL.lua_pushboolean(L, ExtendedStockItem.IsMatchPlayerCareerEx(item));
                return 1;
            }
            LuaDLL.luaL_error(L, "unreadable_error_match_career" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int IsMatchPlayerLevelEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                StockItem item = (StockItem)Lua.LuaManager.GetNetObject(L, 1);
                LuaDLL.lua_pushboolean(L, ExtendedStockItem.IsMatchPlayerLevelEx(item));
                return 1;
            }
            LuaDLL.luaL_error(L, "unreadable_error_match_level" + count);
            return 0;
        }
    }
}
