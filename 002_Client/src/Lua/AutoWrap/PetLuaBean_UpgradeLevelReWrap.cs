/*
 * Lets Lua create Client.PetLuaBean_UpgradeLevelRe and read or write its petId and level fields.
 * Register hands LuaManager.RegisterLib a table with New and GetClassType and a table with the two
 * field accessors, plus typeof(Client.PetLuaBeanBase). New builds the bean from a SyncRolePetExp
 * message, the same message type the SyncRolePetExp wrapper accepts. Accessors take the object
 * from slot 1 and raise a Lua error if it is null, and setters store slot 3 as an int.
 */
using System;
using LanraRel;
using LanraRel.Bean;
using LuaInterface;
using Lua.AutoWrap;

namespace Lua.AutoWrap
{
    public class PetLuaBean_UpgradeLevelReWrap
    {
        #region Lua
        public PetLuaBean_UpgradeLevelReWrap()
        {
        }
        
        public static void Register(IntPtr L)
        {
            LuaMethod[] luaMethods = new LuaMethod[]
            {
			    new LuaMethod("New", New),
			    new LuaMethod("GetClassType", GetClassType),
            };
            // Only petId and level are exposed, while the other pet wrappers here also list
            // petVersion.
            LuaField[] luaFields = new LuaField[]
            {
			    new LuaField("petId", get_petId, set_petId),
			    new LuaField("level", get_level, set_level)
            };

            LuaManager.RegisterLib(L, "Client.PetLuaBean_UpgradeLevelRe", typeof(Client.PetLuaBean_UpgradeLevelRe), luaMethods, luaFields, typeof(Client.PetLuaBeanBase));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // The argument count decides the path: exactly 1 builds an object, and anything else
            // raises the error below.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // Lua must pass a SyncRolePetExp message here, and any other object type makes the
                // cast throw.
                SyncRolePetExp arg0 = (SyncRolePetExp)LuaManager.GetNetObject(L, 1);
                Client.PetLuaBean_UpgradeLevelRe obj = new Client.PetLuaBean_UpgradeLevelRe(arg0);

                // The new bean is pushed as the single result, which matches the return 1.
                LuaManager.Push(L, obj);

                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to ctor Client.PetLuaBean_UpgradeLevelRe.New, args count:" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.PetLuaBean_UpgradeLevelRe));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petId(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeLevelRe");
            }
            Client.PetLuaBean_UpgradeLevelRe self = (Client.PetLuaBean_UpgradeLevelRe)o;
            LuaManager.Push(L, self.petId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petId(System.IntPtr L)
        {
            // Setters return 0 because they push nothing. The new value comes from slot 3, since
            // slot 2 is skipped.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeLevelRe");
            }
            Client.PetLuaBean_UpgradeLevelRe self = (Client.PetLuaBean_UpgradeLevelRe)o;
            self.petId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_level(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeLevelRe");
            }
            Client.PetLuaBean_UpgradeLevelRe self = (Client.PetLuaBean_UpgradeLevelRe)o;
            LuaManager.Push(L, self.level);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_level(System.IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "trying to index a null reference Client.PetLuaBean_UpgradeLevelRe");
            }
            Client.PetLuaBean_UpgradeLevelRe self = (Client.PetLuaBean_UpgradeLevelRe)o;
            // level is truncated by the (int) cast, so 12.5 from Lua is stored as 12.
            self.level = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
        #endregion

    }
}
