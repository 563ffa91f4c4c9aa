/*
 * Binds the three item template checks to Lua. Register installs the method table, and each
 * callback reads exactly one argument from the Lua stack, casts it to ItemBaseTemplate, pushes the
 * boolean result and returns how many values it pushed.
 */
using System;
using LuaInterface;
using Lua;

namespace Client
{
    public static class ExtendedItemBaseTemplateWrap
    {
        /// <summary>
        /// Each entry pairs the name Lua calls with its callback; Register passes the whole table
        /// to RegisterLib under the ExtendedItemBaseTempalte name.
        /// </summary>
        static LuaMethod[] _methods = new LuaMethod[]
        {
            new LuaMethod("IsMatchPlayerEx", IsMatchPlayerEx),
            new LuaMethod("IsMatchPlayerCareerEx", IsMatchPlayerCareerEx),
            new LuaMethod("IsMatchPlayerLevelEx", IsMatchPlayerLevelEx),
        };

        public static void Register(IntPtr L)
        {
            LuaManager.RegisterLib(L, "ExtendedItemBaseTempalte", _methods);
        }

        /// <summary>
        /// The attribute marks the static method as a callback native Lua code can invoke, which
        /// ahead-of-time compiled Unity builds require.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsMatchPlayerEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // lua_gettop gives the argument count; exactly one is accepted, and 0 or 2 arguments
            // take the error branch.
            if (count == 1)
            {
                Metadata.ItemBaseTemplate template = (Metadata.ItemBaseTemplate)LuaManager.GetNetObject(L, 1);
                LuaDLL.lua_pushboolean(L, ExtendedItemBaseTempalte.IsMatchPlayerEx(template));
                // Returning 1 tells Lua that one result, the boolean just pushed, is on the stack.
                return 1;
            }
            else
            {
                // luaL_error raises a Lua error and normally does not return, so the return 0
                // after it only satisfies the C# signature.
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedItemBaseTempalte.IsMatchPlayerEx, count: " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsMatchPlayerCareerEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Metadata.ItemBaseTemplate template = (Metadata.ItemBaseTemplate)LuaManager.GetNetObject(L, 1);
                LuaDLL.lua_pushboolean(L, ExtendedItemBaseTempalte.IsMatchPlayerCareerEx(template));
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedItemBaseTempalte.IsMatchPlayerCareerEx, count: " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsMatchPlayerLevelEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Metadata.ItemBaseTemplate template = (Metadata.ItemBaseTemplate)LuaManager.GetNetObject(L, 1);
                LuaDLL.lua_pushboolean(L, ExtendedItemBaseTempalte.IsMatchPlayerLevelEx(template));
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ExtendedItemBaseTempalte.IsMatchPlayerLevelEx, count: " + count);
                return 0;
            }
        }
    }
}
