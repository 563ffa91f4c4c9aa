/*
 * Binds Unique.ServerListFileTools for Lua. Register exposes construction and four instance
 * methods: one builds the server list from bytes, and three look up server names and statuses. It
 * also exposes a static Instance property with getter and setter, plus three read-only instance
 * fields. Instance methods take the tools object at stack slot 1 and their argument at slot 2, so
 * Lua calls them with a colon, such as tools:GetServerName(info). Each callback checks the
 * argument count, converts stack values to C# types, calls the method and pushes any string
 * result.
 */
namespace Lua.AutoWrap
{
    using System;
    using Unique;
    using Lua;
    using LuaInterface;

    public class ServerListFileToolsWrap
    {
        public ServerListFileToolsWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        public static void Register(IntPtr L)
        {
            // Six methods are exposed. The four beyond New and GetClassType forward straight to
            // the ServerListFileTools methods of the same names.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(ServerListFileToolsWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662e), new LuaCSFunction(ServerListFileToolsWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9b9e), new LuaCSFunction(ServerListFileToolsWrap.CreateServerListFile)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9bca), new LuaCSFunction(ServerListFileToolsWrap.GetNameByServerId)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9bf0), new LuaCSFunction(ServerListFileToolsWrap.GetServerName)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9c0e), new LuaCSFunction(ServerListFileToolsWrap.GetServerStatus)) };
            // Instance has both getter and setter. ServerListFileUrl, ServerListFile and
            // serverConfig pass null as the setter, so Lua can only read them.
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2cec8), new LuaCSFunction(ServerListFileToolsWrap.get_Instance), new LuaCSFunction(ServerListFileToolsWrap.set_Instance)), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9c30), new LuaCSFunction(ServerListFileToolsWrap.get_ServerListFileUrl), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9c56), new LuaCSFunction(ServerListFileToolsWrap.get_ServerListFile), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9c76), new LuaCSFunction(ServerListFileToolsWrap.get_serverConfig), null) };
            // The library name is given here as a literal string, and object is passed as the base
            // type.
            LuaManager.RegisterLib(L, "Unique.ServerListFileTools", typeof(global::Unique.ServerListFileTools), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CreateServerListFile(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Requires exactly two stack values: the tools object and a byte array. Slot 2 must
            // hold a wrapped byte[] or the cast throws. Nothing is pushed back, so the callback
            // returns 0.
            if (num == 2)
            {
                global::Unique.ServerListFileTools nativeObject = (global::Unique.ServerListFileTools) LuaManager.GetNetObject(L, 1);
                byte[] bytes = (byte[]) LuaManager.GetNetObject(L, 2);
                nativeObject.CreateServerListFile(bytes);
                return 0;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9d0e) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(IntPtr L)
        {
            // The getter reads no arguments. Instance is static, so the value of that static
            // property is pushed whatever Lua passes.
            LuaManager.Push(L, (object) global::Unique.ServerListFileTools.Instance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_serverConfig(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            // This and the other instance field getters need the tools object at slot 1. A nil
            // there becomes a Lua error before the cast.
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xaa026));
            }
            global::Unique.ServerListFileTools tools = (global::Unique.ServerListFileTools) luaObject;
            LuaManager.Push(L, tools.serverConfig);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ServerListFile(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9fca));
            }
            global::Unique.ServerListFileTools tools = (global::Unique.ServerListFileTools) luaObject;
            LuaManager.Push(L, tools.ServerListFile);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ServerListFileUrl(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9f68));
            }
            global::Unique.ServerListFileTools tools = (global::Unique.ServerListFileTools) luaObject;
            LuaManager.Push(L, tools.ServerListFileUrl);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Ignores the stack and pushes the System.Type for ServerListFileTools.
            LuaManager.Push(L, typeof(global::Unique.ServerListFileTools));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetNameByServerId(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Exactly two values are required, the tools object and a server id. Any other count,
            // for example 1, errors with that count appended.
            if (num == 2)
            {
                global::Unique.ServerListFileTools nativeObject = (global::Unique.ServerListFileTools) LuaManager.GetNetObject(L, 1);
                // The Lua number at slot 2 is cast to int, which drops any fractional part: an id
                // of 12.9 becomes 12.
                int serverId = (int) LuaManager.GetNumber(L, 2);
                string nameByServerId = nativeObject.GetNameByServerId(serverId);
                // The looked-up name is pushed as a Lua string, and 1 is returned as the result
                // count.
                LuaDLL.lua_pushstring(L, nameByServerId);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9dac) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetServerName(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                global::Unique.ServerListFileTools nativeObject = (global::Unique.ServerListFileTools) LuaManager.GetNetObject(L, 1);
                // The ServerInfo argument is taken from slot 2 and passed to GetServerName. An
                // object of another type fails the cast.
                ServerInfo info = (ServerInfo) LuaManager.GetNetObject(L, 2);
                string serverName = nativeObject.GetServerName(info);
                LuaDLL.lua_pushstring(L, serverName);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9e44) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetServerStatus(IntPtr L)
        {
            // Same shape as GetServerName: two stack values, a ServerInfo at slot 2, and the
            // status string as the single result.
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                global::Unique.ServerListFileTools nativeObject = (global::Unique.ServerListFileTools) LuaManager.GetNetObject(L, 1);
                ServerInfo info = (ServerInfo) LuaManager.GetNetObject(L, 2);
                string serverStatus = nativeObject.GetServerStatus(info);
                LuaDLL.lua_pushstring(L, serverStatus);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9ed4) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Only a call with no arguments constructs a new tools object. Any arguments give an
            // error ending in their count.
            if (num == 0)
            {
                global::Unique.ServerListFileTools deleg = new global::Unique.ServerListFileTools();
                LuaManager.Push(L, deleg);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9c92) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Instance(IntPtr L)
        {
            // Assigns the static Instance property, so the change is not tied to any one object.
            // As with the other field setters, the new value is read from slot 3, and a value of
            // another type fails the cast.
            global::Unique.ServerListFileTools.Instance = (global::Unique.ServerListFileTools) LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
