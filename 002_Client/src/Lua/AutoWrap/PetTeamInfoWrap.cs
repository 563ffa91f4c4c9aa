/*
 * Exposes PetTeamInfo to Lua as the library Client.PetTeamInfo. Register builds tables of method
 * and field callbacks and passes them to LuaManager.RegisterLib. Each callback follows the Lua C
 * function convention: it reads its arguments from the Lua stack, with slot 1 holding the instance
 * for instance members, calls the matching PetTeamInfo member, pushes any result and returns how
 * many values it pushed. The argument count, plus a type check in two methods, picks the overload,
 * and an unmatched count raises a Lua error. Event subscriptions hand the wrapping delegate back
 * to Lua so that the same object can later be passed to the remove_ functions.
 */
using Client;
using Client.Stock;
using UnityEngine;
using Lua;
using System;
using LuaInterface;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using LanraRel.Bean;
using EquipItem = Client.Stock.EquipItem;
using Spell = Client.Spell;

namespace Lua.AutoWrap
{
    public class PetTeamInfoWrap
    {
        public PetTeamInfoWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            // These strings are the keys Lua code calls. The add_ and remove_ entries carry out C#
            // event += and -= for Lua, which has no event syntax.
            LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", new LuaCSFunction(PetTeamInfoWrap.New)),
			new LuaMethod("GetClassType", new LuaCSFunction(PetTeamInfoWrap.GetClassType)),
			new LuaMethod("add_OnEquipChanged", new LuaCSFunction(PetTeamInfoWrap.add_OnEquipChanged)),
			new LuaMethod("add_OnSpellChanged", new LuaCSFunction(PetTeamInfoWrap.add_OnSpellChanged)),
			new LuaMethod("remove_OnEquipChanged", new LuaCSFunction(PetTeamInfoWrap.remove_OnEquipChanged)),
			new LuaMethod("remove_OnSpellChanged", new LuaCSFunction(PetTeamInfoWrap.remove_OnSpellChanged)),
			new LuaMethod("ChangeEquip", new LuaCSFunction(PetTeamInfoWrap.ChangeEquip)),
			new LuaMethod("Dispose", new LuaCSFunction(PetTeamInfoWrap.Dispose)),
			new LuaMethod("EquipSpell", new LuaCSFunction(PetTeamInfoWrap.EquipSpell)),
			new LuaMethod("GetEquip", new LuaCSFunction(PetTeamInfoWrap.GetEquip)),
			new LuaMethod("GetEquipItem_Lua", new LuaCSFunction(PetTeamInfoWrap.GetEquipItem_Lua)),
			new LuaMethod("GetSpell", new LuaCSFunction(PetTeamInfoWrap.GetSpell)),
			new LuaMethod("GetSpells", new LuaCSFunction(PetTeamInfoWrap.GetSpells)),
			new LuaMethod("GetSpellSkill", new LuaCSFunction(PetTeamInfoWrap.GetSpellSkill)),
			new LuaMethod("GetSpellSkills", new LuaCSFunction(PetTeamInfoWrap.GetSpellSkills)),
			new LuaMethod("RemoveEquip", new LuaCSFunction(PetTeamInfoWrap.RemoveEquip)),
			new LuaMethod("SetSpell", new LuaCSFunction(PetTeamInfoWrap.SetSpell)),
			new LuaMethod("SyncOtherRolePetEquip", new LuaCSFunction(PetTeamInfoWrap.SyncOtherRolePetEquip))
		};
            // TeamId gets a getter and a null setter, so Lua can read it but no assignment
            // callback is wired up.
            LuaField[] fields = new LuaField[] { new LuaField("TeamId", new LuaCSFunction(PetTeamInfoWrap.get_TeamId), null) };
            LuaManager.RegisterLib(L, "Client.PetTeamInfo", typeof(PetTeamInfo), regs, fields, typeof(object));
        }

        /// <summary>
        /// MonoPInvokeCallback lets native Lua code call this static method as a LuaCSFunction when
        /// the build is ahead-of-time. Every callback below carries the same attribute.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                // New is called without an instance, so slot 1 is the team id and slot 2 the
                // PlayerInfo. The int cast truncates the Lua number, so 3.9 becomes 3.
                int teamId = (int)LuaManager.GetNumber(L, 1);
                PlayerInfo arg1 = (PlayerInfo)LuaManager.GetNetObject(L, 2);
                PetTeamInfo obj = new PetTeamInfo(teamId, arg1);
                LuaManager.Push(L, obj);
                // Returning 1 tells Lua that one result, the new object, sits on top of the stack.
                return 1;
            }
            // luaL_error raises a Lua error that unwinds out of this call. The received argument
            // count is appended to the message.
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.New" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object itself, not an instance, so Lua code can pass the type
            // where a Type is expected.
            LuaManager.Push(L, typeof(PetTeamInfo));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_OnEquipChanged(IntPtr l)
        {
            PetTeamInfo obj;
            Action<PetTeamInfo, EquipLocation> arg0;
            obj = (PetTeamInfo)LuaManager.GetNetObject(l, 1);
            LuaFunction arg2 = LuaManager.GetFunction(l, 2);
            // The Lua function from slot 2 is wrapped in a C# closure that forwards both event
            // arguments through CallAction. A nil function gives a null delegate instead.
            arg0 = arg2 == null ? null : new Action<PetTeamInfo, EquipLocation>(delegate(PetTeamInfo p0, EquipLocation p1)
            {
                arg2.CallAction(p0, p1);
            });
            obj.OnEquipChanged += arg0;
            // The wrapper is returned to Lua because remove_OnEquipChanged can only detach this
            // exact delegate instance. A fresh wrapper around the same Lua function has a
            // different closure target and would not match.
            LuaManager.Push(l, arg0);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_OnSpellChanged(IntPtr l)
        {
            PetTeamInfo obj;
            Action<PetTeamInfo, SpellShelf> arg0;
            obj = (PetTeamInfo)LuaManager.GetNetObject(l, 1);
            LuaFunction arg2 = LuaManager.GetFunction(l, 2);
            // Same pattern as add_OnEquipChanged, for SpellShelf changes. Lua must keep the
            // returned delegate to unsubscribe later.
            arg0 = arg2 == null ? null : new Action<PetTeamInfo, SpellShelf>(delegate(PetTeamInfo p0, SpellShelf p1)
            {
                arg2.CallAction(p0, p1);
            });
            obj.OnSpellChanged += arg0;
            LuaManager.Push(l, arg0);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_OnEquipChanged(IntPtr l)
        {
            PetTeamInfo obj;
            Action<PetTeamInfo, EquipLocation> arg0;
            obj = (PetTeamInfo)LuaManager.GetNetObject(l, 1);
            // Slot 2 must be the delegate that add_OnEquipChanged returned, cast back to its exact
            // Action type.
            arg0 = (Action<PetTeamInfo, EquipLocation>)LuaManager.GetNetObject(l, 2);
            obj.OnEquipChanged -= arg0;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_OnSpellChanged(IntPtr l)
        {
            PetTeamInfo obj;
            Action<PetTeamInfo, SpellShelf> arg0;
            obj = (PetTeamInfo)LuaManager.GetNetObject(l, 1);
            // Slot 2 must be the delegate that add_OnSpellChanged returned.
            arg0 = (Action<PetTeamInfo, SpellShelf>)LuaManager.GetNetObject(l, 2);
            obj.OnSpellChanged -= arg0;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ChangeEquip(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // The typed check runs first. Three arguments whose third passes as a PetEquipInfo
            // select that overload, and any other three-argument call falls through to the BagItem
            // branch.
            if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(PetTeamInfo), typeof(int), typeof(PetEquipInfo)))
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                // The location arrives as a Lua number and is truncated before the enum cast, so
                // 2.7 selects the same EquipLocation as 2. Enum casts do not reject values outside
                // the defined members.
                EquipLocation arg0 = (EquipLocation)(int)LuaManager.GetNumber(L, 2);
                PetEquipInfo arg1 = (PetEquipInfo)LuaManager.GetNetObject(L, 3);
                self.ChangeEquip(arg0, arg1);
                return 0;
            }
            else if (count == 3)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                EquipLocation arg0 = (EquipLocation)(int)LuaManager.GetNumber(L, 2);
                BagItem arg1 = (BagItem)LuaManager.GetNetObject(L, 3);
                // A three-argument call that fails the type check takes the BagItem overload with
                // its flag fixed to true. This is the same as a four-argument call passing true.
                self.ChangeEquip(arg0, arg1, true);
                return 0;
            }
            else if (count == 4)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                EquipLocation arg0 = (EquipLocation)(int)LuaManager.GetNumber(L, 2);
                BagItem arg1 = (BagItem)LuaManager.GetNetObject(L, 3);
                // With four arguments the flag comes from Lua, read as a boolean from slot 4.
                bool arg2 = LuaManager.GetBoolean(L, 4);
                self.ChangeEquip(arg0, arg1, arg2);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.ChangeEquip" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Dispose(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                self.Dispose();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.Dispose" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int EquipSpell(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                // EquipSpell needs the instance plus two integers, each truncated from a Lua
                // number.
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int arg1 = (int)LuaManager.GetNumber(L, 3);
                self.EquipSpell(arg0, arg1);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.EquipSpell" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetEquip(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Both branches read slot 2 as a number. When CheckTypes accepts the argument types,
            // the int overload of GetEquip runs; otherwise the same number is cast to
            // EquipLocation and the enum overload runs.
            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(PetTeamInfo), typeof(int)))
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                PetEquipInfo o = self.GetEquip(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            else if (count == 2)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                EquipLocation arg0 = (EquipLocation)(int)LuaManager.GetNumber(L, 2);
                PetEquipInfo o = self.GetEquip(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.GetEquip" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetEquipItem_Lua(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                EquipLocation arg0 = (EquipLocation)(int)LuaManager.GetNumber(L, 2);
                // EquipItem here is Client.Stock.EquipItem, through the using alias at the top of
                // the file.
                EquipItem o = self.GetEquipItem_Lua(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.GetEquipItem_Lua" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSpell(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                // The slot number is truncated and cast to the nested PetSpellSlotType enum with
                // no range check. Spell resolves to Client.Spell through the alias.
                PetTeamInfo.PetSpellSlotType arg0 = (PetTeamInfo.PetSpellSlotType)(int)LuaManager.GetNumber(L, 2);
                Spell o = self.GetSpell(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.GetSpell" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSpells(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                List<Spell> o = self.GetSpells();
                // The generic Push<Spell> overload pushes the whole List<Spell> as one result.
                LuaManager.Push<Spell>(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.GetSpells" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSpellSkill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                PetTeamInfo.PetSpellSlotType arg0 = (PetTeamInfo.PetSpellSlotType)(int)LuaManager.GetNumber(L, 2);
                int o = self.GetSpellSkill(arg0);
                // The int skill id goes straight to lua_pushnumber, so Lua receives a plain
                // number.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.GetSpellSkill" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSpellSkills(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                List<int> o = self.GetSpellSkills();
                // The List<int> is pushed as one result through LuaManager.Push.
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.GetSpellSkills" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RemoveEquip(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                // The location is truncated and cast exactly as in ChangeEquip.
                EquipLocation arg0 = (EquipLocation)(int)LuaManager.GetNumber(L, 2);
                self.RemoveEquip(arg0);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.RemoveEquip" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetSpell(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // SetSpell takes three integers after the instance, so exactly four stack values are
            // required. Each integer is truncated from a Lua number.
            if (count == 4)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int arg1 = (int)LuaManager.GetNumber(L, 3);
                int arg2 = (int)LuaManager.GetNumber(L, 4);
                self.SetSpell(arg0, arg1, arg2);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.SetSpell" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SyncOtherRolePetEquip(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 3)
            {
                PetTeamInfo self = (PetTeamInfo)LuaManager.GetNetObject(L, 1);
                // The two integers in slots 2 and 3 are truncated and passed in order.
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int arg1 = (int)LuaManager.GetNumber(L, 3);
                self.SyncOtherRolePetEquip(arg0, arg1);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetTeamInfo.SyncOtherRolePetEquip" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_TeamId(IntPtr L)
        {
            // Field getters receive the instance in slot 1. A nil instance raises a Lua error
            // naming the field, which unwinds before the cast below.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index TeamId on a nil value");
            }
            PetTeamInfo self = (PetTeamInfo)o;
            // TeamId is read on each access, so Lua sees the value current at that moment.
            LuaManager.Push(L, self.TeamId);
            return 1;
        }
    }
}
