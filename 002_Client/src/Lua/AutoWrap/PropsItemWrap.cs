/*
 * Exposes Client.Stock.PropsItem to Lua scripts through static callbacks that Register hands to
 * LuaManager.RegisterLib under the name "Client.Stock.PropsItem". Each method callback checks how
 * many arguments Lua passed, takes the receiver from stack slot 1, calls the PropsItem method of
 * the same name and pushes its result. Any other argument count raises a Lua error. The IsNewGet
 * getter and setter read and write one boolean property of the receiver. Register must run against
 * a Lua state before scripts can reach any of these callbacks.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class PropsItemWrap
    {
        public PropsItemWrap()
        {
        }

        /// <summary>
        /// Each entry pairs the name Lua scripts use with the static callback that serves it, so
        /// the strings, not the C# method names, decide what scripts can call.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("GetTemplate", GetTemplate),
                new LuaMethod("GetTypeName", GetTypeName),
                new LuaMethod("IsAdvancedFish", IsAdvancedFish),
                new LuaMethod("IsEmblem", IsEmblem),
                new LuaMethod("IsExperienceFish", IsExperienceFish),
                new LuaMethod("IsFake", IsFake),
                new LuaMethod("IsFish", IsFish),
                new LuaMethod("IsGift", IsGift),
                new LuaMethod("IsRune", IsRune),
                new LuaMethod("IsShapeshiftFish", IsShapeshiftFish),
                new LuaMethod("IsSpell", IsSpell),
            };

            // IsNewGet is registered with both a getter and a setter, so scripts can read it and
            // assign it like a plain field.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("IsNewGet", get_IsNewGet, set_IsNewGet),
            };

            // The last argument names Client.Stock.StockItem here, where PushManagerWrap passes
            // typeof(object) in the same position.
            LuaManager.RegisterLib(L, "Client.Stock.PropsItem", typeof(Client.Stock.PropsItem), regs, fields, typeof(Client.Stock.StockItem));
        }

        /// <summary>
        /// The attribute lets the callback be handed to native Lua code as a function pointer under
        /// ahead-of-time compilation, and every callback in this class carries it. As with any Lua
        /// C function, the int returned is the number of values left on the stack as results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of arguments Lua passed, and New accepts only a call
            // with none at all.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Client.Stock.PropsItem _o = new Client.Stock.PropsItem();
                LuaManager.Push(L, _o);
                return 1;
            }

            // luaL_error raises a Lua error and does not return, so the return below is not
            // reached. The count is appended with no separator, so one stray argument yields "New
            // object failed.1".
            LuaDLL.luaL_error(L, "New object failed." + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.Stock.PropsItem));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetTemplate(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // A count of 1 means only the receiver, as in item:GetTemplate(), because the colon
            // syntax passes the object itself as argument 1. An extra argument, as in
            // item:GetTemplate(5), gives a count of 2 and falls through to the error.
            if (count == 1)
            {
                // The cast fails with InvalidCastException when slot 1 holds an object of some
                // other type.
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                Metadata.PropsItemTemplate o = obj.GetTemplate();
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.GetTemplate" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetTypeName(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                string o = obj.GetTypeName();
                // The result goes out through lua_pushstring rather than LuaManager.Push, so Lua
                // receives a native string value.
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.GetTypeName" + count);
            return 0;
        }

        /// <summary>
        /// This and the other Is* callbacks below share one shape: the receiver as the only
        /// argument and one boolean result pushed with lua_pushboolean. Lua therefore sees true or
        /// false rather than a wrapped object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsAdvancedFish(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                bool o = obj.IsAdvancedFish();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.IsAdvancedFish" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsEmblem(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                bool o = obj.IsEmblem();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.IsEmblem" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsExperienceFish(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                bool o = obj.IsExperienceFish();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.IsExperienceFish" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsFake(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                bool o = obj.IsFake();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.IsFake" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsFish(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                bool o = obj.IsFish();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.IsFish" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsGift(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                bool o = obj.IsGift();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.IsGift" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsRune(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                bool o = obj.IsRune();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.IsRune" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsShapeshiftFish(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                bool o = obj.IsShapeshiftFish();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.IsShapeshiftFish" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsSpell(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.Stock.PropsItem obj = (Client.Stock.PropsItem)LuaManager.GetNetObject(L, 1);
                bool o = obj.IsSpell();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            // The count is appended with no separator, so item:IsSpell(1) reports "invalid
            // arguments to method: Client.Stock.PropsItem.IsSpell2".
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Stock.PropsItem.IsSpell" + count);
            return 0;
        }

        /// <summary>
        /// The property callbacks fetch slot 1 with GetLuaObject and test it for null instead of
        /// checking the argument count.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsNewGet(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            // luaL_error does not return, so a nil receiver never reaches the cast below.
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsNewGet on a nil value");
            }

            Client.Stock.PropsItem obj = (Client.Stock.PropsItem)o;
            // The value goes through the general LuaManager.Push, not lua_pushboolean as in the
            // Is* methods.
            LuaManager.Push(L, obj.IsNewGet);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_IsNewGet(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsNewGet on a nil value");
            }

            Client.Stock.PropsItem obj = (Client.Stock.PropsItem)o;
            // The new value is read from slot 3, and slot 2 is skipped. The setter leaves nothing
            // on the stack, which is why it returns 0.
            obj.IsNewGet = LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
