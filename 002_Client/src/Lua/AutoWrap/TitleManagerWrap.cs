/*
 * Exposes Client.TitleManager to Lua by binding a fixed table of static callbacks and one field
 * under the name Client.TitleManager. Each method callback checks the stack size with lua_gettop,
 * takes the target object from stack index 1, forwards the call to the managed object and returns
 * how many values it pushed back. Scripts reach the object through Instance, because New only
 * raises an error.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Lua.AutoWrap {
    public class TitleManagerWrap {
        /// <summary>
        /// Creating the wrapper clears LuaLocalScopeGC; Register is static and needs no instance.
        /// </summary>
        public TitleManagerWrap () {
            LuaLocalScopeGC.Clear();
        }

        public static void Register (IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetTitlesRe", GetTitlesRe),
				new LuaMethod("TitleEquipRe", TitleEquipRe),
				new LuaMethod("TitlesChange", TitlesChange),

			};

            // Instance is given a getter and a null setter, so Lua can only read it.
            LuaField[] fields = new LuaField[] {
				new LuaField("Instance", get_Instance, null),
			};

            LuaManager.RegisterLib(L, "Client.TitleManager", typeof(global::Client.TitleManager), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New (IntPtr L) {
            // Raising an error here keeps scripts from constructing a TitleManager; they read
            // Instance instead.
            LuaDLL.luaL_error(L, "No public constructor is available for this class TitleManager" );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType (IntPtr L) {
            LuaManager.Push(L, typeof(global::Client.TitleManager));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetTitlesRe(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            // A count of 1 means only the target object was passed, as with a colon call; any
            // missing or extra argument falls through to the error below.
            if (count == 1) {
                Client.TitleManager obj = (Client.TitleManager)LuaManager.GetNetObject(L, 1);
                obj.GetTitlesRe();
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.TitleManager.GetTitlesRe, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int TitleEquipRe(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            if (count == 2) {
                Client.TitleManager obj = (Client.TitleManager)LuaManager.GetNetObject(L, 1);
                // The second stack slot holds the number, which is cast to Int32 before the call.
                System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
                obj.TitleEquipRe(arg0);
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.TitleManager.TitleEquipRe, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int TitlesChange(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            if (count == 1) {
                Client.TitleManager obj = (Client.TitleManager)LuaManager.GetNetObject(L, 1);
                obj.TitlesChange();
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.TitleManager.TitlesChange, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L) {
            // Pushes whatever the static Instance property holds at the time of the call and
            // reports one result.
            LuaManager.Push(L, Client.TitleManager.Instance);
            return 1;
        }
    }
}
