/*
 * Exposes WebPrefab to Lua as "Unique.Web.WebPrefab", with Disposable registered as its base type.
 * Register builds two tables: methods, and fields that pair a getter with an optional setter. At
 * call time, method callbacks choose an overload by the number of arguments on the Lua stack and
 * take the prefab from slot 1. Field callbacks read the object from slot 1 through GetLuaObject
 * and report a Lua error when that slot holds nil. Lua scripts cannot construct a WebPrefab here:
 * they can only work with instances handed to them.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;
using Unique;
using Unique.Web;

namespace Lua.AutoWrap
{
    public class WebPrefabWrap
    {
        public WebPrefabWrap()
        {
            
        }
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", New),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__tostring", __tostring),
			new LuaMethod("CloneMainAsset", CloneMainAsset),
			new LuaMethod("Kill", Kill),
			new LuaMethod("NeedYieldEx", NeedYieldEx),
			};

            // Only userdata has a setter; every other field passes null for its setter, so Lua can
            // read mainAsset, progress, isDone and the rest but cannot assign to them.
            LuaField[] fields = new LuaField[]{
			new LuaField("userdata", get_userdata, set_userdata),
			new LuaField("mainAsset", get_mainAsset, null),
			new LuaField("argument", get_argument, null),
			new LuaField("localPath", get_localPath, null),
			new LuaField("error", get_error, null),
			new LuaField("isDone", get_isDone, null),
			new LuaField("isKilled", get_isKilled, null),
			new LuaField("progress", get_progress, null),
			};

            // Disposable is passed as the base type here, which differs from the object base type
            // used by the preloader and word-filter wrappers.
            LuaManager.RegisterLib(L, "Unique.Web.WebPrefab", typeof(WebPrefab), regs, fields, typeof(Disposable));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Any call to WebPrefab.New() from Lua ends in this error, whatever arguments it is
            // given.
            LuaDLL.luaL_error(L, "Unique.Web.WebPrefab class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(WebPrefab));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __tostring(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Registered under the Lua metamethod name __tostring, so tostring(prefab) in Lua
            // lands here with the prefab as the only argument and receives the result of
            // ToString().
            if (count == 1)
            {
                WebPrefab obj = (WebPrefab)LuaManager.GetNetObject(L, 1);
                string ret = obj.ToString();
                LuaDLL.lua_pushstring(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Web.WebPrefab.__tostring" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CloneMainAsset(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // prefab:CloneMainAsset() gives a count of 1 and uses the overload with no arguments.
            // prefab:CloneMainAsset(true) gives 2 and passes the boolean on to the overload that
            // takes one.
            if (count == 1)
            {
                WebPrefab obj = (WebPrefab)LuaManager.GetNetObject(L, 1);
                var o = obj.CloneMainAsset();
                LuaManager.Push(L, o);
                return 1;
            }
            else if (count == 2)
            {
                WebPrefab obj = (WebPrefab)LuaManager.GetNetObject(L, 1);
                bool arg0 = LuaManager.GetBoolean(L, 2);
                var o = obj.CloneMainAsset(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Web.WebPrefab.CloneMainAsset" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Kill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                WebPrefab obj = (WebPrefab)LuaManager.GetNetObject(L, 1);
                obj.Kill();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Web.WebPrefab.Kill" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int NeedYieldEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                WebPrefab arg0 = (WebPrefab)LuaManager.GetNetObject(L, 1);
                // NeedYieldEx is a static method on ExtendedWebPrefab1 that takes the prefab as
                // its argument. Listing it in the method table lets Lua call prefab:NeedYieldEx()
                // as if it were a member of WebPrefab.
                bool o = ExtendedWebPrefab1.NeedYieldEx(arg0);
			    LuaDLL.lua_pushboolean(L,o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Web.WebPrefab.NeedYieldEx" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_userdata(IntPtr L)
        {
            // Getters read only slot 1 and use GetLuaObject, not GetNetObject as the method
            // callbacks do. A nil receiver yields an error message naming the field being read.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index userdata on a nil value");
            }

            WebPrefab obj = (WebPrefab)o;
            LuaManager.Push(L, obj.userdata);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_userdata(IntPtr L)
        {
            
object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index userdata on a nil value");
            }

            WebPrefab obj = (WebPrefab)o;
			// The value is read from slot 3, not 2. This matches Lua's assignment order of object,
			// key, value, where slot 2 holds the field name "userdata". GetNetObject is used, so
			// the stored value is whatever object that call returns for slot 3.
			obj.userdata = LuaManager.GetNetObject(L, 3);

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_mainAsset(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index mainAsset on a nil value");
            }

            WebPrefab obj = (WebPrefab)o;
            // The same getter pattern repeats for every read-only field below, with only the
            // member that is pushed changing.
            LuaManager.Push(L, obj.mainAsset);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_argument(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index argument on a nil value");
            }

            WebPrefab obj = (WebPrefab)o;
            LuaManager.Push(L, obj.argument);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_localPath(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index localPath on a nil value");
            }

            WebPrefab obj = (WebPrefab)o;
            LuaManager.Push(L, obj.localPath);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_error(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index error on a nil value");
            }

            WebPrefab obj = (WebPrefab)o;
            LuaManager.Push(L, obj.error);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_isDone(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isDone on a nil value");
            }

            WebPrefab obj = (WebPrefab)o;
            LuaManager.Push(L, obj.isDone);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_isKilled(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isKilled on a nil value");
            }

            WebPrefab obj = (WebPrefab)o;
            LuaManager.Push(L, obj.isKilled);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_progress(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index progress on a nil value");
            }

            WebPrefab obj = (WebPrefab)o;
            // Pushed through LuaManager.Push rather than a typed push call, as with the other
            // getters.
            LuaManager.Push(L, obj.progress);
            return 1;
        }



    }
}
