/*
 * Lets Lua create MobaTestParameter objects and read or write their four data fields. Register
 * passes two methods and four getter/setter pairs to LuaManager.RegisterLib, with object as the
 * base type. Every getter and setter takes the instance from stack slot 1 and raises a Lua error
 * when it is nil. Getters push one value and return 1. Setters read the new value from slot 3 and
 * return 0 results. The three numeric fields arrive as Lua numbers and are narrowed by a cast,
 * while position is converted with GetVector3.
 */
namespace Lua.AutoWrap
{
    using System;
    using Client;
    using LuaInterface;
    using UnityEngine;
    using Lua;
    
    public class MobaTestParameterWrap
    {

        public MobaTestParameterWrap()
        {

        }

        public static void Register(System.IntPtr L)
        {
            LuaMethod[] Methods = new LuaMethod[]
            {
                new LuaMethod(@"New", New),
                new LuaMethod(@"GetClassType", GetClassType),
            };
            
            LuaField[] Fields = new LuaField[]
            {
                new LuaField(@"rid", get_rid, set_rid),
                new LuaField(@"camp", get_camp, set_camp),
                new LuaField(@"ai", get_ai, set_ai),
                new LuaField(@"position", get_position, set_position),
            };

            // Unlike MiscItem, no wrapped parent type is named here; typeof(object) is passed as
            // the base.
            LuaManager.RegisterLib(L, "Client.MobaTestParameter", typeof(Client.MobaTestParameter), Methods, Fields, typeof(object));
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Construction is allowed only with zero arguments; one argument raises an error whose
            // message ends in "New1" because the count is appended without a separator.
            if (count == 0)
            {
                Client.MobaTestParameter obj = new Client.MobaTestParameter();
                LuaManager.Push(L, obj);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.MobaTestParameter.New" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type itself, so Lua can obtain the reflected type without needing
            // an instance.
            LuaManager.Push(L, typeof(Client.MobaTestParameter));
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_rid(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            // luaL_error does not return, so the cast below never sees a null object.
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index rid on a nil value");
            }
            Client.MobaTestParameter obj = (Client.MobaTestParameter)o;
            LuaManager.Push(L, obj.rid);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_rid(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index rid on a nil value");
            }
            Client.MobaTestParameter obj = (Client.MobaTestParameter)o;
            // The cast truncates any fractional part toward zero, so passing 12.7 stores 12 as the
            // id.
            obj.rid = (long)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_camp(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index camp on a nil value");
            }
            Client.MobaTestParameter obj = (Client.MobaTestParameter)o;
            LuaManager.Push(L, obj.camp);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_camp(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index camp on a nil value");
            }
            Client.MobaTestParameter obj = (Client.MobaTestParameter)o;
            // This is the same truncating conversion, now to int, so -1.5 becomes -1 and 2.9
            // becomes 2.
            obj.camp = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_ai(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index ai on a nil value");
            }
            Client.MobaTestParameter obj = (Client.MobaTestParameter)o;
            LuaManager.Push(L, obj.ai);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_ai(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index ai on a nil value");
            }
            Client.MobaTestParameter obj = (Client.MobaTestParameter)o;
            // ai is converted the same way as camp, so fractional input silently loses its
            // fraction.
            obj.ai = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_position(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index position on a nil value");
            }
            Client.MobaTestParameter obj = (Client.MobaTestParameter)o;
            // The Vector3 goes through LuaManager.Push like the other fields; its Lua form is
            // decided by that overload.
            LuaManager.Push(L, obj.position);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_position(IntPtr L)
        {
            object o = null;
            o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index position on a nil value");
            }
            Client.MobaTestParameter obj = (Client.MobaTestParameter)o;
            // GetVector3 turns slot 3 into a UnityEngine Vector3; because Vector3 is a struct, the
            // field gets its own copy and later changes to the Lua value do not reach it.
            obj.position = LuaManager.GetVector3(L, 3);
            return 0;
        }
    }
}
