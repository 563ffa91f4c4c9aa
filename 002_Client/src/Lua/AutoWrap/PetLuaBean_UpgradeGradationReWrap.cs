/*
 * Binds Client.PetLuaBean_UpgradeGradationRe into Lua, so scripts can build it from an
 * UpgradeGradationRe message and read or overwrite its ret, petId, newGradation and petVersion
 * fields. Register passes a two-entry method table and a four-entry field table to
 * LuaManager.RegisterLib, along with typeof(Client.PetLuaBeanBase). Calls arrive as static
 * callbacks that read arguments by Lua stack position and return the number of values they push.
 * Every field accessor first resolves the object in slot 1 and raises a Lua error if that yields
 * null. Setters convert slot 3 with GetNumber and an (int) cast, so every field holds a whole
 * number.
 */
using System;
using LanraRel;
using LanraRel.Bean;
using LuaInterface;
using Lua.AutoWrap;

namespace Lua.AutoWrap
{
    public class PetLuaBean_UpgradeGradationReWrap
    {
        #region Lua
        public PetLuaBean_UpgradeGradationReWrap()
        {
        }
        
        public static void Register(IntPtr L)
        {
            // The strings in both tables must match what Lua scripts write, for example the field
            // name newGradation.
            LuaMethod[] luaMethods = new LuaMethod[]
            {
			    new LuaMethod("New", New),
			    new LuaMethod("GetClassType", GetClassType),
            };
            LuaField[] luaFields = new LuaField[]
            {
			    new LuaField("ret", get_ret, set_ret),
			    new LuaField("petId", get_petId, set_petId),
			    new LuaField("newGradation", get_newGradation, set_newGradation),
			    new LuaField("petVersion", get_petVersion, set_petVersion)
            };

            // The first argument is the Lua-facing path, and it matches the C# full type name
            // Client.PetLuaBean_UpgradeGradationRe.
            LuaManager.RegisterLib(L, "Client.PetLuaBean_UpgradeGradationRe", typeof(Client.PetLuaBean_UpgradeGradationRe), luaMethods, luaFields, typeof(Client.PetLuaBeanBase));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // On entry the stack top equals the argument count, so New(msg) gives 1 and New()
            // gives 0.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // Slot 1 must hold an UpgradeGradationRe, and any other object type makes this
                // cast throw.
                UpgradeGradationRe arg0 = (UpgradeGradationRe)LuaManager.GetNetObject(L, 1);
                Client.PetLuaBean_UpgradeGradationRe obj = new Client.PetLuaBean_UpgradeGradationRe(arg0);

                LuaManager.Push(L, obj);

                return 1;
            }

            // luaL_error does not return, so the count check above is the only path that produces
            // an object. The message reports the count, e.g. args count:0.
            LuaDLL.luaL_error(L, "invalid arguments to ctor Client.PetLuaBean_UpgradeGradationRe.New, args count:" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            // GetClassType ignores its arguments and always pushes the same Type object, returning
            // 1 for that single result.
            LuaManager.Push(L, typeof(Client.PetLuaBean_UpgradeGradationRe));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ret(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            // A null self triggers the error here. Without it, the cast would pass and self.ret
            // would throw NullReferenceException in C#.
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeGradationRe");
            }
            Client.PetLuaBean_UpgradeGradationRe self = (Client.PetLuaBean_UpgradeGradationRe)o;
            LuaManager.Push(L, self.ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_ret(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeGradationRe");
            }
            Client.PetLuaBean_UpgradeGradationRe self = (Client.PetLuaBean_UpgradeGradationRe)o;
            // ret is read from slot 3, with slot 2 skipped. Fractional input such as 1.9 is
            // truncated to 1.
            self.ret = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petId(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeGradationRe");
            }
            Client.PetLuaBean_UpgradeGradationRe self = (Client.PetLuaBean_UpgradeGradationRe)o;
            LuaManager.Push(L, self.petId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petId(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeGradationRe");
            }
            Client.PetLuaBean_UpgradeGradationRe self = (Client.PetLuaBean_UpgradeGradationRe)o;
            self.petId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_newGradation(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeGradationRe");
            }
            Client.PetLuaBean_UpgradeGradationRe self = (Client.PetLuaBean_UpgradeGradationRe)o;
            LuaManager.Push(L, self.newGradation);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_newGradation(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeGradationRe");
            }
            Client.PetLuaBean_UpgradeGradationRe self = (Client.PetLuaBean_UpgradeGradationRe)o;
            // newGradation is written straight from Lua with no range check, so any value the int
            // cast produces is stored.
            self.newGradation = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petVersion(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeGradationRe");
            }
            Client.PetLuaBean_UpgradeGradationRe self = (Client.PetLuaBean_UpgradeGradationRe)o;
            LuaManager.Push(L, self.petVersion);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petVersion(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeGradationRe");
            }
            Client.PetLuaBean_UpgradeGradationRe self = (Client.PetLuaBean_UpgradeGradationRe)o;
            self.petVersion = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        #endregion

    }
}
