/*
 * Gives Lua read-only access to Metadata.ServerInformationTemplate records. Register exposes New,
 * GetClassType and a __tostring metamethod, adds name and description getters with no setters, and
 * registers the type with Metadata.Template as its base. Each callback reads its arguments from
 * the Lua stack, pushes its result and returns the count of pushed values.
 */
namespace Lua.AutoWrap
{
    using System;
    using Lua;
    using LuaInterface;

    public class ServerInformationTemplateWrap
    {
        public ServerInformationTemplateWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }

        public static void Register(IntPtr L)
        {
            // The __tostring entry lets Lua's tostring() on a wrapped template return the text of
            // the C# ToString() override.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x26624), new LuaCSFunction(ServerInformationTemplateWrap.New)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x2662e), new LuaCSFunction(ServerInformationTemplateWrap.GetClassType)), new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xd316), new LuaCSFunction(ServerInformationTemplateWrap.__tostring)) };
            // Passing null as the setter makes both name and description read-only from Lua.
            LuaField[] fields = new LuaField[] { new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x68ac), new LuaCSFunction(ServerInformationTemplateWrap.get_name), null), new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4bfac), new LuaCSFunction(ServerInformationTemplateWrap.get_description), null) };
            LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9a38), typeof(Metadata.ServerInformationTemplate), methods, fields, typeof(Metadata.Template));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __tostring(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // The metamethod receives exactly one value, the object at slot 1. Its ToString result
            // is pushed as a Lua string, giving one result.
            if (num == 1)
            {
                Metadata.ServerInformationTemplate deleg = (Metadata.ServerInformationTemplate) LuaManager.GetNetObject(L, 1);
                string str = deleg.ToString();
                LuaDLL.lua_pushstring(L, str);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9b08) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_description(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            // A nil object at slot 1 becomes a Lua error before the cast. A non-template object
            // fails the cast instead.
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4cd44));
            }
            Metadata.ServerInformationTemplate template = (Metadata.ServerInformationTemplate) luaObject;
            LuaManager.Push(L, template.description);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_name(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0x4ccfc));
            }
            Metadata.ServerInformationTemplate template = (Metadata.ServerInformationTemplate) luaObject;
            // Same pattern as get_description, pushing the name field as the single result.
            LuaManager.Push(L, template.name);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Ignores the stack and pushes the template's System.Type.
            LuaManager.Push(L, typeof(Metadata.ServerInformationTemplate));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Only a call with no arguments constructs a template. Otherwise the argument count,
            // for example 1, is appended to the error message.
            if (num == 0)
            {
                Metadata.ServerInformationTemplate template = new Metadata.ServerInformationTemplate();
                LuaManager.Push(L, template);
                return 1;
            }
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(0xa9a80) + num);
            return 0;
        }
    }
}
