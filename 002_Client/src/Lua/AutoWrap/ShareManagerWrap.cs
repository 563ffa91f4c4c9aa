/*
 * Exposes the Client.ShareManager singleton to Lua. Register publishes its methods and a read-only
 * Instance field under the name Client.ShareManager. Scripts cannot construct the class, because
 * New always raises an error, so they reach the object through Instance and pass it as the first
 * stack value to the instance methods. Share results reach Lua by wrapping a Lua function in a C#
 * Action of three ints and subscribing that wrapper to ShareResultHandler. The wrapper returned by
 * add_ShareResultHandler is the handle that remove_ShareResultHandler needs to unsubscribe it.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class ShareManagerWrap
    {
        public ShareManagerWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("New", New),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("add_ShareResultHandler", add_ShareResultHandler),
            new LuaMethod("remove_ShareResultHandler", remove_ShareResultHandler),
            new LuaMethod("GetImagePath", GetImagePath),
            new LuaMethod("ShareToQZone", ShareToQZone),
            new LuaMethod("ShareToWeChatMoments", ShareToWeChatMoments),
            };

            LuaField[] fields = new LuaField[]{
            new LuaField("Instance", get_Instance, null),
            };

            LuaManager.RegisterLib(L, "Client.ShareManager", typeof(Client.ShareManager), regs, fields, typeof(object));
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Every call to New raises a Lua error, so scripts must use the Instance field
            // instead.
            LuaDLL.luaL_error(L, "Client.ShareManager class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.ShareManager));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int add_ShareResultHandler(IntPtr L)
        {
            // Unlike the other methods, add and remove do not check the argument count. They read
            // index 1 as the manager and index 2 as the function or delegate.
            Client.ShareManager obj = (Client.ShareManager)LuaManager.GetNetObject(L, 1);
            LuaInterface.LuaFunction arg2 = LuaManager.GetFunction(L, 2);
            // A nil Lua function gives a null delegate. Adding null leaves the event unchanged,
            // and nil is pushed back to the script.
            System.Action<System.Int32,System.Int32,System.Int32> o = arg2 == null ? null : delegate(System.Int32 p0, System.Int32 p1, System.Int32 p2) {arg2.CallAction(p0, p1, p2);};
            obj.ShareResultHandler += o;
            // Each call builds a new closure, so a later remove must receive this exact returned
            // value. A wrapper made by another add call, even for the same Lua function, matches
            // nothing, and the handler stays subscribed.
            LuaManager.Push(L, o);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int remove_ShareResultHandler(IntPtr L)
        {
            Client.ShareManager obj = (Client.ShareManager)LuaManager.GetNetObject(L, 1);
            // The cast expects the delegate value that add_ShareResultHandler pushed earlier.
            System.Action<System.Int32,System.Int32,System.Int32> arg0 = (System.Action<System.Int32,System.Int32,System.Int32>)LuaManager.GetNetObject(L, 2);
            obj.ShareResultHandler -= arg0;
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetImagePath(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.ShareManager obj = (Client.ShareManager)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                string o = obj.GetImagePath(arg0);
                // The C# string result is pushed as the single Lua return value.
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ShareManager.GetImagePath" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int ShareToQZone(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The count of 5 covers the manager plus four strings, all passed through unchanged in
            // stack order.
            if (count == 5)
            {
                Client.ShareManager obj = (Client.ShareManager)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                string arg1 = LuaManager.GetString(L, 3);
                string arg2 = LuaManager.GetString(L, 4);
                string arg3 = LuaManager.GetString(L, 5);
                obj.ShareToQZone(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ShareManager.ShareToQZone" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int ShareToWeChatMoments(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The count of 4 covers the manager plus three strings.
            if (count == 4)
            {
                Client.ShareManager obj = (Client.ShareManager)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                string arg1 = LuaManager.GetString(L, 3);
                string arg2 = LuaManager.GetString(L, 4);
                obj.ShareToWeChatMoments(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ShareManager.ShareToWeChatMoments" + count);
                return 0;
            }
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L)
        {
            // No arguments are read. The field pushes whatever object ShareManager.Instance
            // currently returns.
            LuaManager.Push(L, Client.ShareManager.Instance);
            return 1;
        }
    }
}
