/*
 * Exposes Client.LuaOtherRolePetInfo to Lua as a data holder. Besides New and GetClassType,
 * scripts reach eight members of the object through paired get and set callbacks listed in the
 * fields table. The three ids are moved as numbers, while the five list-typed members are moved as
 * .NET objects through LuaManager. Each getter reads the object from stack slot 1 and pushes one
 * value. Each setter reads the object from slot 1 and the new value from slot 3, and pushes
 * nothing.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class LuaOtherRolePetInfoWrap
    {
        public LuaOtherRolePetInfoWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType)
            };
            // Each entry ties a name to one getter and one setter callback. The names match the C#
            // member names exactly.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("masterPetId", get_masterPetId, set_masterPetId),
                new LuaField("slavePetId", get_slavePetId, set_slavePetId),
                new LuaField("petTeams", get_petTeams, set_petTeams),
                new LuaField("petInfos", get_petInfos, set_petInfos),
                new LuaField("petConstellationInfos", get_petConstellationInfos, set_petConstellationInfos),
                new LuaField("petEquipInfos", get_petEquipInfos, set_petEquipInfos),
                new LuaField("petSpellInfos", get_petSpellInfos, set_petSpellInfos),
                new LuaField("fishId", get_fishId, set_fishId)
            };
            LuaManager.RegisterLib(L, "Client.LuaOtherRolePetInfo", typeof(Client.LuaOtherRolePetInfo), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only a bare call with no arguments constructs an object. Its members start with
            // whatever values the class's own constructor gives them.
            if (count == 0)
            {
                Client.LuaOtherRolePetInfo obj = new Client.LuaOtherRolePetInfo();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaOtherRolePetInfo.New" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type of the class regardless of any arguments.
            LuaManager.Push(L, typeof(Client.LuaOtherRolePetInfo));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_masterPetId(IntPtr L)
        {
            // Slot 1 holds the indexed object. Each accessor serves one fixed member, so no other
            // slot is read here.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                // The message names the member, so the error text shows which member was being
                // read or written.
                LuaDLL.luaL_error(L, "attempt to index masterPetId on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // The id is pushed through LuaManager.Push, not through lua_pushnumber as in the
            // method wrappers.
            LuaManager.Push(L, obj.masterPetId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_masterPetId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index masterPetId on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Slot 3 holds the assigned value, and the cast truncates it to int, so assigning 4.6
            // stores 4.
            obj.masterPetId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_slavePetId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index slavePetId on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Reads the member at the time of the call, so a value set earlier through
            // set_slavePetId is what comes back.
            LuaManager.Push(L, obj.slavePetId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_slavePetId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index slavePetId on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // As with masterPetId, the value in slot 3 is truncated toward zero, so -2.5 stores
            // -2.
            obj.slavePetId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_petTeams(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petTeams on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Pushes the object currently held in petTeams through LuaManager.Push.
            LuaManager.Push(L, obj.petTeams);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_petTeams(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petTeams on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Unlike the id setters, this one reads slot 3 as a .NET object and casts it to
            // Client.LuaPetTeamList. A non-null object of another type fails the cast with
            // InvalidCastException.
            obj.petTeams = (Client.LuaPetTeamList)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_petInfos(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petInfos on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Follows the same pattern as the petTeams getter, for the pet info list.
            LuaManager.Push(L, obj.petInfos);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_petInfos(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petInfos on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Assigns the object from slot 3, cast to Client.LuaPetInfoList, to the member,
            // replacing the whole list reference rather than changing its contents.
            obj.petInfos = (Client.LuaPetInfoList)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_petConstellationInfos(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petConstellationInfos on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Pushes the constellation list object through LuaManager.Push, like the other list
            // getters.
            LuaManager.Push(L, obj.petConstellationInfos);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_petConstellationInfos(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petConstellationInfos on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // The cast to Client.LuaPetConstellationList runs before the assignment, so if the
            // cast fails, the member keeps its previous object.
            obj.petConstellationInfos = (Client.LuaPetConstellationList)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_petEquipInfos(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petEquipInfos on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Pushes the current equip info list object.
            LuaManager.Push(L, obj.petEquipInfos);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_petEquipInfos(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petEquipInfos on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Slot 3 is cast to Client.LuaPetEquipInfoList before it is stored.
            obj.petEquipInfos = (Client.LuaPetEquipInfoList)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_petSpellInfos(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petSpellInfos on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Pushes the current spell info list object.
            LuaManager.Push(L, obj.petSpellInfos);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_petSpellInfos(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petSpellInfos on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // The cast to Client.LuaPetSpellInfoList runs before the member changes, so if the
            // cast fails, petSpellInfos stays as it was.
            obj.petSpellInfos = (Client.LuaPetSpellInfoList)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_fishId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index fishId on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // Like the other ids, fishId is pushed through LuaManager.Push.
            LuaManager.Push(L, obj.fishId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_fishId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index fishId on a null value");
            }
            Client.LuaOtherRolePetInfo obj = (Client.LuaOtherRolePetInfo)o;
            // fishId follows the other id setters: the value in slot 3 is truncated to int, so
            // 12.99 stores 12.
            obj.fishId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
