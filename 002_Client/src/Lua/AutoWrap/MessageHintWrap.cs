/*
 * Exposes Client.UI.MessageHint to Lua. Each private static function checks the Lua argument
 * count, calls the static MessageHint member and returns the number of values it pushed. Register
 * binds New, GetClassType, Clear and Show under the name Client.UI.MessageHint with no fields, and
 * must run on a Lua state before Lua can use them.
 */
using System;
using LuaInterface;
using Lua;
using UnityEngine;
using Client;
using Client.UI;

namespace Lua.AutoWrap
{
    public class MessageHintWrap
    {
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            int count = (LuaDLL.lua_gettop(L));
            if (count == 0)
            {
                Client.UI.MessageHint gen_ret = new Client.UI.MessageHint();
                LuaManager.Push(L, gen_ret);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageHint.New, cnt:" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.UI.MessageHint));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Clear(System.IntPtr L)
        {
            // Clear takes no arguments. Any other count raises a Lua error instead of clearing.
            int gen_param_count = (LuaDLL.lua_gettop(L));
            if (gen_param_count == 0)
            {
                Client.UI.MessageHint.Clear();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageHint.Clear, cnt:" + gen_param_count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Show(System.IntPtr L)
        {
            int gen_param_count = (LuaDLL.lua_gettop(L));
            // Exactly one argument is read as a string and passed as the hint content. A call such
            // as Show("a","b") is rejected with cnt:2.
            if (gen_param_count == 1)
            {
                string gen_param_content = LuaManager.GetString(L, 1);
                Client.UI.MessageHint.Show(gen_param_content);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageHint.Show, cnt:" + gen_param_count);
            return 0;
        }

        public static void Register(System.IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[] {
				new LuaMethod("New", new LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
				new LuaMethod("Clear", new LuaCSFunction(Clear)),
				new LuaMethod("Show", new LuaCSFunction(Show)),
			};

            // The empty field array means MessageHint exposes only the methods above to Lua, and
            // no fields.
            LuaField[] fields = new LuaField[] {
				};

            LuaManager.RegisterLib(L, "Client.UI.MessageHint", typeof(Client.UI.MessageHint), methods, fields, typeof(System.Object));
        }
    }
}
