/*
 * Exposes Client.PetLuaBean_SyncRolePetCombatPower to Lua. Register binds a New constructor, a
 * GetClassType query and getter/setter pairs for petIds, combatPowers and petVersion under that
 * Lua name. Every callback takes the raw Lua state, reads its inputs by stack position and returns
 * how many values it pushed back. New builds the bean from a SyncRolePetCombatPower message passed
 * as its single argument. The accessors fetch the wrapped object from slot 1 and raise a Lua error
 * when it is null, and setters take the new value from slot 3. The class keeps no state of its own
 * between calls.
 */
using System;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;
using LuaInterface;
using Lua.AutoWrap;

namespace Lua.AutoWrap
{
    public class PetLuaBean_SyncRolePetCombatPowerWrap
    {
        #region Lua
        public PetLuaBean_SyncRolePetCombatPowerWrap()
        {
        }
        
        public static void Register(IntPtr L)
        {
            // The strings in these arrays are the names Lua scripts call, so renaming one changes
            // what scripts must use even if the C# method keeps its name.
            LuaMethod[] luaMethods = new LuaMethod[]
            {
			    new LuaMethod("New", New),
			    new LuaMethod("GetClassType", GetClassType),
            };
            LuaField[] luaFields = new LuaField[]
            {
			    new LuaField("petIds", get_petIds, set_petIds),
			    new LuaField("combatPowers", get_combatPowers, set_combatPowers),
			    new LuaField("petVersion", get_petVersion, set_petVersion)
            };

            // RegisterLib gets the Lua-facing path, the wrapped type and both tables, with
            // typeof(Client.PetLuaBeanBase) as its last argument.
            LuaManager.RegisterLib(L, "Client.PetLuaBean_SyncRolePetCombatPower", typeof(Client.PetLuaBean_SyncRolePetCombatPower), luaMethods, luaFields, typeof(Client.PetLuaBeanBase));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a single argument is accepted. New() or New(a, b) falls through to the error,
            // whose message ends with the count, e.g. args count:2.
            if (count == 1)
            {
                SyncRolePetCombatPower arg0 = (SyncRolePetCombatPower)LuaManager.GetNetObject(L, 1);
                Client.PetLuaBean_SyncRolePetCombatPower obj = new Client.PetLuaBean_SyncRolePetCombatPower(arg0);

                LuaManager.Push(L, obj);

                return 1;
            }

            // luaL_error raises a Lua error and does not return, so the return 0 only satisfies
            // the C# signature.
            LuaDLL.luaL_error(L, "invalid arguments to ctor Client.PetLuaBean_SyncRolePetCombatPower.New, args count:" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.PetLuaBean_SyncRolePetCombatPower));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petIds(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetCombatPower");
            }
            Client.PetLuaBean_SyncRolePetCombatPower self = (Client.PetLuaBean_SyncRolePetCombatPower)o;
            LuaManager.Push(L, self.petIds);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petIds(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetCombatPower");
            }
            Client.PetLuaBean_SyncRolePetCombatPower self = (Client.PetLuaBean_SyncRolePetCombatPower)o;
            // Slot 1 holds the object, slot 2 is skipped and slot 3 carries the assigned value,
            // which is read here through GetList_Int32.
            self.petIds = LuaManager.GetList_Int32(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_combatPowers(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetCombatPower");
            }
            Client.PetLuaBean_SyncRolePetCombatPower self = (Client.PetLuaBean_SyncRolePetCombatPower)o;
            LuaManager.Push<long>(L, self.combatPowers);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_combatPowers(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetCombatPower");
            }
            Client.PetLuaBean_SyncRolePetCombatPower self = (Client.PetLuaBean_SyncRolePetCombatPower)o;
            // Unlike petIds, the value in slot 3 is plainly cast, so it must already be a
            // List<long>; an object of any other type makes the cast throw.
            self.combatPowers = (List<long>)LuaManager.GetNetObject(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petVersion(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetCombatPower");
            }
            Client.PetLuaBean_SyncRolePetCombatPower self = (Client.PetLuaBean_SyncRolePetCombatPower)o;
            LuaManager.Push(L, self.petVersion);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petVersion(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_SyncRolePetCombatPower");
            }
            Client.PetLuaBean_SyncRolePetCombatPower self = (Client.PetLuaBean_SyncRolePetCombatPower)o;
            // The (int) cast truncates the number from Lua, so assigning 7.9 stores 7.
            self.petVersion = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        #endregion

    }
}
