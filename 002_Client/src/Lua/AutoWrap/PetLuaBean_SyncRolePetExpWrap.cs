/*
 * Gives Lua scripts a constructor and four readable, writable int fields (petId, level, exp,
 * petVersion) on Client.PetLuaBean_SyncRolePetExp. Register hands the method and field tables to
 * LuaManager.RegisterLib under that name. New wraps a SyncRolePetExp message given as its only
 * argument and pushes the result. Each getter pushes one field and returns 1, and each setter
 * converts the number in slot 3 to int, writes it and returns 0. All methods are static and share
 * nothing but the Lua state passed in.
 */
using System;
using LanraRel;
using LanraRel.Bean;
using LuaInterface;
using Lua.AutoWrap;

namespace Lua.AutoWrap
{
    public class PetLuaBean_SyncRolePetExpWrap
    {
        #region Lua
        /// <summary>
        /// All behaviour is in the static callbacks, and an instance carries nothing.
        /// </summary>
        public PetLuaBean_SyncRolePetExpWrap()
        {
        }
        
        public static void Register(IntPtr L)
        {
            LuaMethod[] luaMethods = new LuaMethod[]
            {
			    new LuaMethod("New", New),
			    new LuaMethod("GetClassType", GetClassType),
            };
            // Each entry pairs the name Lua reads and writes with the getter that serves reads and
            // the setter that serves assignments.
            LuaField[] luaFields = new LuaField[]
            {
			    new LuaField("petId", get_petId, set_petId),
			    new LuaField("level", get_level, set_level),
			    new LuaField("exp", get_exp, set_exp),
			    new LuaField("petVersion", get_petVersion, set_petVersion)
            };

            LuaManager.RegisterLib(L, "Client.PetLuaBean_SyncRolePetExp", typeof(Client.PetLuaBean_SyncRolePetExp), luaMethods, luaFields, typeof(Client.PetLuaBeanBase));
        }

        /// <summary>
        /// MonoPInvokeCallback marks these static methods as callable from native Lua under
        /// ahead-of-time compilation. Each returns how many results it left on the Lua stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of values on the stack, which on entry equals the number
            // of arguments passed to New.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The cast assumes slot 1 holds a SyncRolePetExp. Any other object type throws
                // InvalidCastException instead of reaching the constructor.
                SyncRolePetExp arg0 = (SyncRolePetExp)LuaManager.GetNetObject(L, 1);
                Client.PetLuaBean_SyncRolePetExp obj = new Client.PetLuaBean_SyncRolePetExp(arg0);

                LuaManager.Push(L, obj);

                return 1;
            }

            // This is reached for zero arguments or for two or more. luaL_error does not return,
            // so the return 0 below is not hit by a normal call.
            LuaDLL.luaL_error(L, "invalid arguments to ctor Client.PetLuaBean_SyncRolePetExp.New, args count:" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.PetLuaBean_SyncRolePetExp));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petId(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            // A null self is reported as a Lua error naming the type, before the cast and the
            // field access would fail in C#.
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetExp");
            }
            Client.PetLuaBean_SyncRolePetExp self = (Client.PetLuaBean_SyncRolePetExp)o;
            LuaManager.Push(L, self.petId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petId(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetExp");
            }
            Client.PetLuaBean_SyncRolePetExp self = (Client.PetLuaBean_SyncRolePetExp)o;
            // Slot 3 holds the assigned value, with slot 2 skipped. The (int) cast truncates
            // toward zero, so -2.5 becomes -2.
            self.petId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_level(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetExp");
            }
            Client.PetLuaBean_SyncRolePetExp self = (Client.PetLuaBean_SyncRolePetExp)o;
            LuaManager.Push(L, self.level);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_level(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetExp");
            }
            Client.PetLuaBean_SyncRolePetExp self = (Client.PetLuaBean_SyncRolePetExp)o;
            self.level = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_exp(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetExp");
            }
            Client.PetLuaBean_SyncRolePetExp self = (Client.PetLuaBean_SyncRolePetExp)o;
            LuaManager.Push(L, self.exp);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_exp(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetExp");
            }
            Client.PetLuaBean_SyncRolePetExp self = (Client.PetLuaBean_SyncRolePetExp)o;
            // exp is stored as int like the other fields, so the same truncation applies, e.g.
            // 150.6 becomes 150.
            self.exp = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petVersion(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetExp");
            }
            Client.PetLuaBean_SyncRolePetExp self = (Client.PetLuaBean_SyncRolePetExp)o;
            LuaManager.Push(L, self.petVersion);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petVersion(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetExp");
            }
            Client.PetLuaBean_SyncRolePetExp self = (Client.PetLuaBean_SyncRolePetExp)o;
            self.petVersion = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        #endregion

    }
}
