/*
 * Exposes WebNodePreloader to Lua scripts as the library "Unique.Web.WebNodePreloader". Register
 * builds a table of static callbacks and hands it to LuaManager, which binds each name to its
 * callback. At call time, each callback reads the number of arguments on the Lua stack and picks
 * an overload by that count. For method calls it takes the preloader from stack slot 1, forwards
 * the remaining slots to the C# method, then pushes any result back. The callbacks keep no state
 * of their own; every call works only on the stack it is given.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;
using Unique;
using Unique.Web;

namespace Lua.AutoWrap
{
    public class WebNodePreloaderWrap
    {
        public WebNodePreloaderWrap()
        {
            
        }
        /// <summary>
        /// Every entry pairs the name Lua sees with the callback that serves it, so renaming a
        /// string here changes the script-side name without touching the C# method.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", New),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Add", Add),
			new LuaMethod("Clear", Clear),
			new LuaMethod("Contains", Contains),
			new LuaMethod("GetNodes", GetNodes),
			new LuaMethod("PreloadByPool", PreloadByPool),
			};

            // The field table is empty, so Lua sees no properties on this type, only the methods
            // listed above.
            LuaField[] fields = new LuaField[]{
			};

            // The final argument names the base type for the registered library, and here it is
            // plain object.
            LuaManager.RegisterLib(L, "Unique.Web.WebNodePreloader", typeof(WebNodePreloader), regs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // New accepts only an empty argument list, so WebNodePreloader.New() builds an
            // instance and any argument at all turns into the error below.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
			    WebNodePreloader o = new WebNodePreloader();
                LuaManager.Push(L, o);
                return 1;
            }
            // The count is appended directly to the message, so a call with one argument reports
            // "New object failed.1".
            LuaDLL.luaL_error(L, "New object failed." + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type rather than an instance and ignores whatever is on the stack.
            LuaManager.Push(L, typeof(WebNodePreloader));
            return 1;
        }


        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Add(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // With a colon call the preloader itself is slot 1, so preloader:Add(node) gives a
            // count of 2 and preloader:Add(node, "key") gives 3, which selects the overload that
            // takes a string.
            if (count == 2)
            {
                WebNodePreloader obj = (WebNodePreloader)LuaManager.GetNetObject(L, 1);
                IWebNode arg0 = (IWebNode)LuaManager.GetNetObject(L, 2);
                obj.Add(arg0);
                return 0;
            }
            else if (count == 3)
            {
                WebNodePreloader obj = (WebNodePreloader)LuaManager.GetNetObject(L, 1);
                IWebNode arg0 = (IWebNode)LuaManager.GetNetObject(L, 2);
                string arg1 = LuaManager.GetString(L, 3);
                obj.Add(arg0, arg1);
                return 0;
            }
            else
            {
                // Any other count, such as four, produces a message ending in "Add4", since the
                // number is concatenated without a separator.
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Web.WebNodePreloader.Add" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Clear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                WebNodePreloader obj = (WebNodePreloader)LuaManager.GetNetObject(L, 1);
                obj.Clear();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Web.WebNodePreloader.Clear" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Contains(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                WebNodePreloader obj = (WebNodePreloader)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                // The boolean is pushed as a native Lua boolean, so the script receives true or
                // false rather than a wrapped object.
                bool o = obj.Contains(arg0);
			    LuaDLL.lua_pushboolean(L,o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Web.WebNodePreloader.Contains" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetNodes(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                WebNodePreloader obj = (WebNodePreloader)LuaManager.GetNetObject(L, 1);
                var o = obj.GetNodes();
                // Whatever GetNodes returns is passed to LuaManager.Push as is, without being
                // copied into a Lua table here.
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Web.WebNodePreloader.GetNodes" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int PreloadByPool(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                WebNodePreloader obj = (WebNodePreloader)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                // Needs exactly one string after the preloader; the call pushes nothing, so in Lua
                // it evaluates to no value.
                obj.PreloadByPool(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Web.WebNodePreloader.PreloadByPool" + count);
            }

            return 0;
        }



    }
}
