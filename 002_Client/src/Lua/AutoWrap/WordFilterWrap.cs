/*
 * Exposes the word filter to Lua as "Client.WordsFilter.WordFilter". Scripts can create a new
 * filter, or read the static Instance field to get a shared one. They can then initialise it, add
 * keywords, and test, find or replace keywords in a string. Register binds method names and a
 * single read-only field to static callbacks through LuaManager. Each method callback chooses an
 * overload by the number of arguments on the Lua stack, takes the filter from slot 1 and pushes at
 * most one result. The wrapper itself keeps no state, so any ordering between Init and the other
 * calls is left to WordFilter.
 */
using System;
using System.Collections.Generic;
using Lua;
using LuaInterface;
using UnityEngine;
using Client.WordsFilter;

namespace Lua.AutoWrap
{
    public class WordFilterWrap
    {
        public WordFilterWrap()
        {
            
        }
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", New),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("AddKeyWord", AddKeyWord),
			new LuaMethod("FindKeyWord", FindKeyWord),
			new LuaMethod("HasKeyWord", HasKeyWord),
			new LuaMethod("Init", Init),
			new LuaMethod("ReplaceKeyWord", ReplaceKeyWord),
			};

            // Instance has a getter and a null setter, so Lua can read WordFilter.Instance but
            // cannot assign to it.
            LuaField[] fields = new LuaField[]{
			new LuaField("Instance", get_Instance, null),
			};

            LuaManager.RegisterLib(L, "Client.WordsFilter.WordFilter", typeof(WordFilter), regs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
			    // Reached only when the argument count is zero; this creates a separate filter,
			    // not the one returned by Instance.
			    WordFilter o = new WordFilter();
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "New object failed." + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(WordFilter));
            return 1;
        }


        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int AddKeyWord(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                WordFilter obj = (WordFilter)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                obj.AddKeyWord(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.WordsFilter.WordFilter.AddKeyWord" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int FindKeyWord(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Needs the filter, a string and a boolean, for three in all. The boolean from slot 3
            // goes straight to FindKeyWord as its second argument, and the List<string> result is
            // pushed through LuaManager.Push.
            if (count == 3)
            {
                WordFilter obj = (WordFilter)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                List<string> o = obj.FindKeyWord(arg0, arg1);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.WordsFilter.WordFilter.FindKeyWord" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int HasKeyWord(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                WordFilter obj = (WordFilter)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                bool o = obj.HasKeyWord(arg0);
			    // The result comes back as a native Lua boolean.
			    LuaDLL.lua_pushboolean(L,o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.WordsFilter.WordFilter.HasKeyWord" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Init(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // filter:Init() gives a count of 1 and calls the overload with no arguments.
            // filter:Init(false) gives 2 and forwards the boolean to the overload that takes one.
            if (count == 1)
            {
                WordFilter obj = (WordFilter)LuaManager.GetNetObject(L, 1);
                obj.Init();
                return 0;
            }
            else if (count == 2)
            {
                WordFilter obj = (WordFilter)LuaManager.GetNetObject(L, 1);
                bool arg0 = LuaManager.GetBoolean(L, 2);
                obj.Init(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.WordsFilter.WordFilter.Init" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ReplaceKeyWord(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                WordFilter obj = (WordFilter)LuaManager.GetNetObject(L, 1);
                string arg0 = LuaManager.GetString(L, 2);
                string arg1 = LuaManager.GetString(L, 3);
                // Both strings are read from the stack in order, slot 2 and then slot 3, and
                // become the first and second arguments. The returned string is pushed as a native
                // Lua string.
                string o = obj.ReplaceKeyWord(arg0, arg1);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.WordsFilter.WordFilter.ReplaceKeyWord" + count);
            }

            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L)
        {
            // Reads no arguments and pushes the static WordFilter.Instance, so it returns whatever
            // that property returns, nil included.
            LuaManager.Push(L, WordFilter.Instance);
            return 1;
        }


    }
}
