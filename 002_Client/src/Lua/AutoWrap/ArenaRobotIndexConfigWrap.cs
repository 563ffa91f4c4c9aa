/*
 * Exposes Metadata.ArenaRobotIndexConfig to Lua under a name from AiVF0Wc6T, with Metadata.Config
 * given as the base type. The instance callbacks read the config object from stack index 1.
 * GetIndexOf is static and reads its two arguments from indices 1 and 2. Every callback checks the
 * lua_gettop count first and reports an error carrying that count when it does not match.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class ArenaRobotIndexConfigWrap
    {
        public static void Register(System.IntPtr L)
        {
            Lua.LuaMethod[] funcs = new Lua.LuaMethod[]
            {
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new  LuaInterface.LuaCSFunction(New)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new  LuaInterface.LuaCSFunction(GetClassType)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(54038), new  LuaInterface.LuaCSFunction(__tostring)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180418), new  LuaInterface.LuaCSFunction(GetIndexOf)),

            };

            Lua.LuaField[] fields = new Lua.LuaField[] {
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180442), new LuaInterface.LuaCSFunction(get_index_items), null),
			};

            Lua.LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180468), typeof(Metadata.ArenaRobotIndexConfig), funcs, fields, typeof(Metadata.Config));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Metadata.ArenaRobotIndexConfig obj = new Metadata.ArenaRobotIndexConfig();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180532) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Metadata.ArenaRobotIndexConfig));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int __tostring(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Exactly one value, the config object, is expected; the string returned by its
            // ToString is pushed as a Lua string.
            if (count == 1)
            {
                Metadata.ArenaRobotIndexConfig obj = (Metadata.ArenaRobotIndexConfig)Lua.LuaManager.GetNetObject(L, 1);
                var ret = obj.ToString();
                LuaInterface.LuaDLL.lua_pushstring(L, ret);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180660) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetIndexOf(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // GetIndexOf is static, so both values are plain arguments with no instance at index
            // 1; a colon call on a config object adds a third value and fails this check.
            if (count == 2)
            {
                // Both numbers go through explicit Int32 casts before the call, and the Int32
                // result is pushed back as a Lua number.
                System.Int32 arg0 = (System.Int32)Lua.LuaManager.GetNumber(L, 1);
                System.Int32 arg1 = (System.Int32)Lua.LuaManager.GetNumber(L, 2);
                System.Int32 o = Metadata.ArenaRobotIndexConfig.GetIndexOf(arg0, arg1);
                LuaInterface.LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180802) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_index_items(System.IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            // A null at index 1 means there is no config to read from, so an error is reported
            // instead of touching index_items.
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180944));
            }
            Metadata.ArenaRobotIndexConfig obj = (Metadata.ArenaRobotIndexConfig)o;
            // index_items is pushed through the generic Push with IndexItem as the type argument,
            // unlike the plain Push used for the other values in this wrapper.
            Lua.LuaManager.Push<Metadata.ArenaRobotIndexConfig.IndexItem>(L, obj.index_items);
            return 1;
        }
    }
}
