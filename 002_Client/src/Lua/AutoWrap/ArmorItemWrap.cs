/*
 * Exposes Client.Stock.ArmorItem to Lua under its full type name, with Client.Stock.EquipItem as
 * the base type and no fields of its own. Besides construction and the type query, it bridges two
 * instance methods. GetTemplate returns the item's ArmorItemTemplate as an object, and GetTypeName
 * returns a plain Lua string. Each instance call expects only the item at stack index 1.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class ArmorItemWrap
    {
        public static void Register(System.IntPtr L)
        {
            Lua.LuaMethod[] funcs = new Lua.LuaMethod[]
            {
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new  LuaInterface.LuaCSFunction(New)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new  LuaInterface.LuaCSFunction(GetClassType)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182652), new  LuaInterface.LuaCSFunction(GetTemplate)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182678), new  LuaInterface.LuaCSFunction(GetTypeName)),

            };

            // The empty field array means this wrapper adds no field getters of its own.
            Lua.LuaField[] fields = new Lua.LuaField[0];

            Lua.LuaManager.RegisterLib(L, "Client.Stock.ArmorItem", typeof(Client.Stock.ArmorItem), funcs, fields, typeof(Client.Stock.EquipItem));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Client.Stock.ArmorItem obj = new Client.Stock.ArmorItem();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182704) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.Stock.ArmorItem));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetTemplate(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // One value, the item, is expected; GetTemplate takes no arguments, so
            // item:GetTemplate() gives a count of 1.
            if (count == 1)
            {
                Client.Stock.ArmorItem obj = (Client.Stock.ArmorItem)Lua.LuaManager.GetNetObject(L, 1);
                Metadata.ArmorItemTemplate o = obj.GetTemplate();
                // The template comes back typed as Metadata.ArmorItemTemplate and is pushed as an
                // object value rather than a string or number.
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182808) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetTypeName(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.ArmorItem obj = (Client.Stock.ArmorItem)Lua.LuaManager.GetNetObject(L, 1);
                System.String o = obj.GetTypeName();
                // The name is pushed with lua_pushstring, so Lua receives a string value rather
                // than a wrapped object.
                LuaInterface.LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                // A dot call without the item, or a call with extra arguments, changes the count
                // from 1 and ends here with that count in the error.
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(182928) + count);
                return 0;
            }
        }
    }
}
