/*
 * Exposes LanraRel.NetLuaInterface to Lua under the name "LanraRel.NetLuaInterface", with object
 * as the parent type and an empty field table. Apart from New and GetClassType, every callback
 * forwards to a static method, so no receiver sits on the stack. Arguments therefore start at slot
 * 1, and each count check equals the C# parameter count exactly. Scripts must call these with a
 * dot. A colon call passes the library table as an extra first value and fails the count check.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    // -- 
    // -- LanraRel.NetLuaInterface
    // -- 
    public class NetLuaInterfaceWrap
    {
        public NetLuaInterfaceWrap()
        {
            // class LanraRel.NetLuaInterface
        }


        /// <summary>
        /// The method table is the whole script-facing surface here, since no fields are
        /// registered.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = 
            {
                new LuaMethod(Global.NEW, New), 
                new LuaMethod(Global.GET_CLASS_TYPE, GetClassType), 
                new LuaMethod("Execute", Execute), 
                new LuaMethod("Init", Init), 
                new LuaMethod("isLuaBean", isLuaBean), 
                new LuaMethod("luaBeanOnProcess", luaBeanOnProcess), 
                new LuaMethod("parseLuaBean", parseLuaBean), 
                new LuaMethod("sendLuaBean", sendLuaBean), 
                new LuaMethod("sendLuaBeanTest", sendLuaBeanTest), 
                new LuaMethod("updateAllLuaProtocol", updateAllLuaProtocol), 
            };


            LuaField[] fields = 
            {
            };

            LuaManager.RegisterLib(L, "LanraRel.NetLuaInterface", typeof(global::LanraRel.NetLuaInterface), methods, fields, typeof(object));
        }


        // NetLuaInterface()
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // The constructor takes no arguments; NetLuaInterface.New() pushes a new instance as
            // the one result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                global::LanraRel.NetLuaInterface obj = new global::LanraRel.NetLuaInterface();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: LanraRel.NetLuaInterface.New, " + count );
                return 0;
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Arguments are ignored; the System.Type of NetLuaInterface is pushed as the only
            // result.
            LuaManager.Push(L, typeof(global::LanraRel.NetLuaInterface));
            return 1;
        }

        // System.Boolean Execute(System.String)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Execute(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Unlike the NPC bindings, count 1 here is the argument itself, not a receiver.
            // NetLuaInterface.Execute(s) has count 1, while NetLuaInterface:Execute(s) has count 2
            // and errors.
            if (count == 1)
            {
                System.String arg0 = LuaManager.GetString(L, 1);
                System.Boolean ret = global::LanraRel.NetLuaInterface.Execute(arg0);
                // lua_pushboolean gives Lua a true boolean value, not the number 0 or 1.
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: LanraRel.NetLuaInterface.Execute, " + count );
                return 0;
            }
        }


        // System.Void Init()
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Init(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Init takes no parameters, so passing any value, even an explicit nil, makes count 1
            // and raises the error.
            if (count == 0)
            {
                global::LanraRel.NetLuaInterface.Init();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: LanraRel.NetLuaInterface.Init, " + count );
                return 0;
            }
        }


        // System.Boolean isLuaBean(System.Int32)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int isLuaBean(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The (int) cast truncates the Lua number, so 12.8 is checked as 12.
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                System.Boolean ret = global::LanraRel.NetLuaInterface.isLuaBean(arg0);
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: LanraRel.NetLuaInterface.isLuaBean, " + count );
                return 0;
            }
        }


        // System.Void luaBeanOnProcess(System.Object)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int luaBeanOnProcess(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The argument is passed on as a plain object without any cast, so no type check
                // happens at this layer.
                System.Object arg0 = LuaManager.GetNetObject(L, 1);
                global::LanraRel.NetLuaInterface.luaBeanOnProcess(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: LanraRel.NetLuaInterface.luaBeanOnProcess, " + count );
                return 0;
            }
        }


        // System.Object parseLuaBean(System.Int32, LanraRel.OctetsStream, System.Int32)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int parseLuaBean(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                // Only the middle argument is cast to OctetsStream; the values around it are
                // truncated numbers, so the order must be integer, stream, integer.
                global::LanraRel.OctetsStream arg1 = (global::LanraRel.OctetsStream)LuaManager.GetNetObject(L, 2);
                System.Int32 arg2 = (int)LuaManager.GetNumber(L, 3);
                System.Object ret = global::LanraRel.NetLuaInterface.parseLuaBean(arg0, arg1, arg2);
                // The object result goes back through LuaManager.Push, which chooses how it is
                // represented in Lua.
                LuaManager.Push(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: LanraRel.NetLuaInterface.parseLuaBean, " + count );
                return 0;
            }
        }


        // System.Void sendLuaBean(System.String, System.Int32, System.Int32, System.Int32)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int sendLuaBean(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 4)
            {
                // Arguments are read strictly by position: a string from slot 1, then three
                // truncated integers from slots 2 to 4. Swapping any of them on the Lua side
                // changes what is sent without raising an error here.
                System.String arg0 = LuaManager.GetString(L, 1);
                System.Int32 arg1 = (int)LuaManager.GetNumber(L, 2);
                System.Int32 arg2 = (int)LuaManager.GetNumber(L, 3);
                System.Int32 arg3 = (int)LuaManager.GetNumber(L, 4);
                global::LanraRel.NetLuaInterface.sendLuaBean(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: LanraRel.NetLuaInterface.sendLuaBean, " + count );
                return 0;
            }
        }


        // System.Void sendLuaBeanTest()
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int sendLuaBeanTest(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // Takes no arguments and pushes nothing, so Lua sees only its effects on the C#
                // side.
                global::LanraRel.NetLuaInterface.sendLuaBeanTest();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: LanraRel.NetLuaInterface.sendLuaBeanTest, " + count );
                return 0;
            }
        }


        // System.Void updateAllLuaProtocol(System.Int32)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int updateAllLuaProtocol(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The integer argument is truncated from the Lua number before the call, and
                // nothing is pushed back.
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                global::LanraRel.NetLuaInterface.updateAllLuaProtocol(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: LanraRel.NetLuaInterface.updateAllLuaProtocol, " + count );
                return 0;
            }
        }
    }
}
