/*
 * Exposes static pet-team lookups to Lua that map between pet indices, team ids, duties and order
 * within a team. Register supplies the method table and an empty field table. Each callback checks
 * the argument count, converts Lua numbers to int or PetDutyEnum, calls the static helper and
 * pushes one number back. A wrong argument count raises a Lua error that names the method and
 * appends the count.
 */
using System;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class PetTeamHelperWrap
    {

        public PetTeamHelperWrap()
        {
            
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("GetPetDutyByPetIndex", GetPetDutyByPetIndex),
                new LuaMethod("GetPetIndexByTeamIdAndPetDuty", GetPetIndexByTeamIdAndPetDuty),
                new LuaMethod("GetTeamIdByPetIndex", GetTeamIdByPetIndex),
                new LuaMethod("GetTeamPetOrderByPetIndex", GetTeamPetOrderByPetIndex),
            };
            
            // The table is left empty, so Lua reaches this class only through the methods above.
            LuaField[] fields = new LuaField[]
            {
            };

            LuaManager.RegisterLib(L, "Client.PetTeamHelper", typeof(Client.PetTeamHelper), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // Lua can create an instance here even though every lookup below is called
                // statically.
                Client.PetTeamHelper obj = new Client.PetTeamHelper();
                LuaManager.Push(L, obj);
                return 1;
            }			

            LuaDLL.luaL_error(L, "invalid arguments to method: PetTeamHelper.New" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.PetTeamHelper));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPetDutyByPetIndex(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                // The duty enum goes back to Lua as its integer value, so scripts compare it as a
                // plain number, not by name.
                Client.PetDutyEnum o = Client.PetTeamHelper.GetPetDutyByPetIndex(arg0);
				LuaDLL.lua_pushnumber(L, (int)o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetTeamHelper.GetPetDutyByPetIndex" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPetIndexByTeamIdAndPetDuty(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                // The number is truncated to int and cast to PetDutyEnum without checking that it
                // is a defined member, so a value such as 99 reaches the helper unchanged.
                Client.PetDutyEnum arg1 = (Client.PetDutyEnum)(int)LuaManager.GetNumber(L, 2);
                // Stack order matters: slot 1 feeds the first parameter and slot 2 the duty, and
                // swapping them passes the duty number as the first argument.
                int o = Client.PetTeamHelper.GetPetIndexByTeamIdAndPetDuty(arg0,arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetTeamHelper.GetPetIndexByTeamIdAndPetDuty" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetTeamIdByPetIndex(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                int o = Client.PetTeamHelper.GetTeamIdByPetIndex(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetTeamHelper.GetTeamIdByPetIndex" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetTeamPetOrderByPetIndex(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                int arg0 = (int)LuaManager.GetNumber(L, 1);
                // Like the other lookups, the int result reaches Lua as a plain number through
                // lua_pushnumber.
                int o = Client.PetTeamHelper.GetTeamPetOrderByPetIndex(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: PetTeamHelper.GetTeamPetOrderByPetIndex" + count);
            return 0;
        }
    }
}
