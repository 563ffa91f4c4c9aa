/*
 * Exposes PetTeam to Lua as Client.PetTeam, with a constructor that takes no arguments,
 * GetClassType, and readable and writable MasterPetId and SlavePetId fields. Each getter pushes
 * the current integer. Each setter writes a Lua number back, truncated to int. Both raise a Lua
 * error when the instance in slot 1 is nil.
 */
using Client;
using UnityEngine;
using Lua;
using System;
using LuaInterface;
using Object = UnityEngine.Object;

namespace Lua.AutoWrap
{
    public class PetTeamWrap
    {
        public PetTeamWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", new LuaCSFunction(PetTeamWrap.New)),
			new LuaMethod("GetClassType", new LuaCSFunction(PetTeamWrap.GetClassType))
		};
            // Unlike TeamId in PetTeamInfoWrap, both fields register a setter, so Lua assignments
            // reach the C# object.
            LuaField[] fields = new LuaField[] {
			new LuaField("MasterPetId", new LuaCSFunction(PetTeamWrap.get_MasterPetId), new LuaCSFunction(PetTeamWrap.set_MasterPetId)),
			new LuaField("SlavePetId", new LuaCSFunction(PetTeamWrap.get_SlavePetId), new LuaCSFunction(PetTeamWrap.set_SlavePetId))
		};
            LuaManager.RegisterLib(L, "Client.PetTeam", typeof(PetTeam), regs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // New accepts no arguments. Any argument makes the count nonzero and raises an error
            // that ends with the count.
            if (count == 0)
            {
                PetTeam obj = new PetTeam();
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeam.New" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(PetTeam));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_MasterPetId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index MasterPetId on a nil value");
            }
            PetTeam self = (PetTeam)o;
            LuaManager.Push(L, self.MasterPetId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_MasterPetId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index MasterPetId on a nil value");
            }
            PetTeam self = (PetTeam)o;
            // The new value comes from slot 3: slot 1 is the instance and slot 2 the field key, as
            // in the assignment obj.MasterPetId = v. A value of 4.8 is stored as 4.
            self.MasterPetId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_SlavePetId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index SlavePetId on a nil value");
            }
            PetTeam self = (PetTeam)o;
            LuaManager.Push(L, self.SlavePetId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_SlavePetId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index SlavePetId on a nil value");
            }
            PetTeam self = (PetTeam)o;
            // Same layout as set_MasterPetId: the value comes from slot 3 and is truncated to int.
            self.SlavePetId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
