/*
 * Exposes the MiscItem stock item type to Lua: Register gives LuaManager.RegisterLib a name, a
 * table of static callbacks and one read/write field, with StockItem passed as the base type. Each
 * callback follows the Lua C function convention. It reads its arguments from the Lua stack and
 * returns how many results it pushed. The wrapper keeps no state, and every instance callback
 * works on the object found in stack slot 1.
 */
namespace Lua.AutoWrap
{
    using System;
    using Metadata;
    using Client;
    using Client.Stock;
    using LuaInterface;
    using UnityEngine;
    using Lua;
    
    public class MiscItemWrap
    {

        /// <summary>
        /// The wrapper holds no instance state; Lua reaches it only through the static callbacks
        /// handed over in Register.
        /// </summary>
        public MiscItemWrap()
        {

        }

        public static void Register(System.IntPtr L)
        {
            LuaMethod[] Methods = new LuaMethod[]
            {
                new LuaMethod(@"New", New),
                new LuaMethod(@"GetClassType", GetClassType),
                new LuaMethod(@"GetTemplate", GetTemplate),
                new LuaMethod(@"GetTypeName", GetTypeName),
            };
            
            LuaField[] Fields = new LuaField[]
            {
                new LuaField(@"IsNewGet", get_IsNewGet, set_IsNewGet),
            };

            // The string is the name Lua code uses for the library, and the last argument hands
            // StockItem over as the base type alongside the member tables.
            LuaManager.RegisterLib(L, "Client.Stock.MiscItem", typeof(Client.Stock.MiscItem), Methods, Fields, typeof(Client.Stock.StockItem));
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a call with no arguments constructs an object. Any other count raises a Lua
            // error with the count appended directly to the text, so two arguments give a message
            // ending in "New2".
            if (count == 0)
            {
                Client.Stock.MiscItem obj = new Client.Stock.MiscItem();
                LuaManager.Push(L, obj);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MiscItem.New" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.Stock.MiscItem));
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetTemplate(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Exactly one argument is accepted, the instance itself in slot 1, as in a colon call;
            // the template it returns is pushed as the single result.
            if (count == 1)
            {
                Client.Stock.MiscItem obj = (Client.Stock.MiscItem)LuaManager.GetNetObject(L, 1);
                Metadata.MiscItemTemplate o = obj.GetTemplate();
				LuaManager.Push(L,o);
                return 1;
            }
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MiscItem.GetTemplate" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetTypeName(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.MiscItem obj = (Client.Stock.MiscItem)LuaManager.GetNetObject(L, 1);
                System.String o = obj.GetTypeName();
				// The name goes back as a plain Lua string rather than as a wrapped object.
				LuaDLL.lua_pushstring(L, o);
                return 1;
            }
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.MiscItem.GetTypeName" + count);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_IsNewGet(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            // luaL_error raises a Lua error and does not return, so the cast below only runs with
            // a non-null object.
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsNewGet on a nil value");
            }
            Client.Stock.MiscItem obj = (Client.Stock.MiscItem)o;
            LuaManager.Push(L, obj.IsNewGet);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_IsNewGet(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsNewGet on a nil value");
            }
            Client.Stock.MiscItem obj = (Client.Stock.MiscItem)o;
            // The new value is read from slot 3, not slot 2; slot 1 holds the instance being
            // changed.
            obj.IsNewGet = LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
