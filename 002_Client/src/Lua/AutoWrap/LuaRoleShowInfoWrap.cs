/*
 * Exposes the client class LuaRoleShowInfo to Lua scripts as a library named
 * Client.BattleFSM.LuaRoleShowInfo. Register runs with a Lua state and gives LuaManager two
 * tables: four callable methods, and seventeen fields that each pair a getter with a setter. Every
 * callback follows the Lua C-function convention: it reads its arguments from the stack of L,
 * works on the C# object, pushes any results back and returns how many values it pushed. The
 * methods check the exact argument count with lua_gettop. The field accessors instead take their
 * target object from stack slot 1 and raise a Lua error naming the field when that slot holds
 * nothing.
 */
using Client;
using Client.BattleFSM;
using LuaInterface;
using System;
using System.Collections.Generic;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Holds no state, and its constructor does nothing; all the work is done in static callbacks
    /// that are reachable only through the tables built in Register.
    /// </summary>
    public class LuaRoleShowInfoWrap
    {
        public LuaRoleShowInfoWrap()
        {
        }

        /// <summary>
        /// Must run against a Lua state before any script there uses the LuaRoleShowInfo library,
        /// because the callbacks below are private and are only wired to Lua here.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The strings are the names Lua scripts call. Renaming a C# callback changes nothing
            // for Lua, but changing a string breaks every script that uses the old name.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod("New", new LuaCSFunction(LuaRoleShowInfoWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(LuaRoleShowInfoWrap.GetClassType)), new LuaMethod("SetEquippedFashionIds", new LuaCSFunction(LuaRoleShowInfoWrap.SetEquippedFashionIds)), new LuaMethod("ToPlayerInfo", new LuaCSFunction(LuaRoleShowInfoWrap.ToPlayerInfo)) };
            // Lua sees the listed strings, not the C# member names, so scripts must use these
            // exact spellings, including roleCarrer and equipedTitleId. Because every entry
            // supplies both a getter and a setter, each of the seventeen fields is readable and
            // writable from Lua.
            LuaField[] fields = new LuaField[] { new LuaField("rid", new LuaCSFunction(LuaRoleShowInfoWrap.get_rid), new LuaCSFunction(LuaRoleShowInfoWrap.set_rid)), new LuaField("gsid", new LuaCSFunction(LuaRoleShowInfoWrap.get_gsid), new LuaCSFunction(LuaRoleShowInfoWrap.set_gsid)), new LuaField("roleCarrer", new LuaCSFunction(LuaRoleShowInfoWrap.get_roleCarrer), new LuaCSFunction(LuaRoleShowInfoWrap.set_roleCarrer)), new LuaField("roleGender", new LuaCSFunction(LuaRoleShowInfoWrap.get_roleGender), new LuaCSFunction(LuaRoleShowInfoWrap.set_roleGender)), new LuaField("level", new LuaCSFunction(LuaRoleShowInfoWrap.get_level), new LuaCSFunction(LuaRoleShowInfoWrap.set_level)), new LuaField("rolename", new LuaCSFunction(LuaRoleShowInfoWrap.get_rolename), new LuaCSFunction(LuaRoleShowInfoWrap.set_rolename)), new LuaField("look", new LuaCSFunction(LuaRoleShowInfoWrap.get_look), new LuaCSFunction(LuaRoleShowInfoWrap.set_look)), new LuaField("combatPower", new LuaCSFunction(LuaRoleShowInfoWrap.get_combatPower), new LuaCSFunction(LuaRoleShowInfoWrap.set_combatPower)), new LuaField("petId", new LuaCSFunction(LuaRoleShowInfoWrap.get_petId), new LuaCSFunction(LuaRoleShowInfoWrap.set_petId)), new LuaField("equipedTitleId", new LuaCSFunction(LuaRoleShowInfoWrap.get_equipedTitleId), new LuaCSFunction(LuaRoleShowInfoWrap.set_equipedTitleId)), new LuaField("guildId", new LuaCSFunction(LuaRoleShowInfoWrap.get_guildId), new LuaCSFunction(LuaRoleShowInfoWrap.set_guildId)), new LuaField("guildName", new LuaCSFunction(LuaRoleShowInfoWrap.get_guildName), new LuaCSFunction(LuaRoleShowInfoWrap.set_guildName)), new LuaField("equippedFashionIds", new LuaCSFunction(LuaRoleShowInfoWrap.get_equippedFashionIds), new LuaCSFunction(LuaRoleShowInfoWrap.set_equippedFashionIds)), new LuaField("showFashionAll", new LuaCSFunction(LuaRoleShowInfoWrap.get_showFashionAll), new LuaCSFunction(LuaRoleShowInfoWrap.set_showFashionAll)), new LuaField("showFashionLocations", new LuaCSFunction(LuaRoleShowInfoWrap.get_showFashionLocations), new LuaCSFunction(LuaRoleShowInfoWrap.set_showFashionLocations)), new LuaField("luaBagItem", new LuaCSFunction(LuaRoleShowInfoWrap.get_luaBagItem), new LuaCSFunction(LuaRoleShowInfoWrap.set_luaBagItem)), new LuaField("luaSkillInfo", new LuaCSFunction(LuaRoleShowInfoWrap.get_luaSkillInfo), new LuaCSFunction(LuaRoleShowInfoWrap.set_luaSkillInfo)) };
            // Registers both tables under the same dotted name that the error messages below
            // print, and ties them to the LuaRoleShowInfo type.
            LuaManager.RegisterLib(L, "Client.BattleFSM.LuaRoleShowInfo", typeof(LuaRoleShowInfo), methods, fields, typeof(object));
        }

        /// <summary>
        /// MonoPInvokeCallback marks the static method as callable from native code, which
        /// ahead-of-time compiled Unity builds need before a managed method can be handed to Lua as
        /// a LuaCSFunction. Every callback in this class carries the attribute for the same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop counts the values on the stack, which are the call's arguments. New must
            // therefore be called with the dot form, LuaRoleShowInfo.New(). The colon form passes
            // the receiver as an extra argument, gives a count of 1 and fails.
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                // Each successful call builds a separate instance, so objects created from Lua
                // never share field values.
                LuaRoleShowInfo o = new LuaRoleShowInfo();
                LuaManager.Push(L, o);
                // Returning 1 tells Lua that exactly one value, the new object, was pushed.
                return 1;
            }
            // The count is appended with no separator, so a call with two arguments reports a
            // message ending in "New2". luaL_error raises the Lua error; the return that follows
            // exists to satisfy the C# compiler.
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaRoleShowInfo.New" + num);
            return 0;
        }

        /// <summary>
        /// Reads no arguments and never checks the count, so a call with any arguments succeeds.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type for LuaRoleShowInfo as the single result, not an instance of
            // it.
            LuaManager.Push(L, typeof(LuaRoleShowInfo));
            return 1;
        }

        /// <summary>
        /// Expects three stack values: the object in slot 1 and two integer lists after it. A
        /// script writes this as obj:SetEquippedFashionIds(a, b), where the colon supplies the
        /// object. What the two lists mean is decided by LuaRoleShowInfo.SetEquippedFashionIds
        /// itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetEquippedFashionIds(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 3)
            {
                // The explicit cast means that a slot-1 value of any other C# type throws
                // InvalidCastException instead of raising a Lua error.
                LuaRoleShowInfo luaRoleShowInfo = (LuaRoleShowInfo) LuaManager.GetNetObject(L, 1);
                // Argument order is kept: slot 2 becomes the first list and slot 3 the second, so
                // swapping them in Lua swaps them in C#.
                List<int> list = LuaManager.GetList_Int32(L, 2);
                List<int> list2 = LuaManager.GetList_Int32(L, 3);
                luaRoleShowInfo.SetEquippedFashionIds(list, list2);
                // No value is pushed, so the call returns nothing to Lua.
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaRoleShowInfo.SetEquippedFashionIds" + num);
            return 0;
        }

        /// <summary>
        /// Accepts only the object itself, with a count of 1. A dot-form call without the object,
        /// or a call with extra arguments, raises the argument error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ToPlayerInfo(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                LuaRoleShowInfo luaRoleShowInfo = (LuaRoleShowInfo) LuaManager.GetNetObject(L, 1);
                // The conversion is done entirely by LuaRoleShowInfo.ToPlayerInfo. This callback
                // only moves the object in and the result out.
                PlayerInfo plyrInfo = luaRoleShowInfo.ToPlayerInfo();
                LuaManager.Push(L, plyrInfo);
                // One result is reported: the PlayerInfo pushed above.
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaRoleShowInfo.ToPlayerInfo" + num);
            return 0;
        }

        /// <summary>
        /// A Lua read such as obj.rid reaches this getter with the object in slot 1, and only that
        /// slot is read. Every get_ method below follows this layout: nil check, cast, push the
        /// current field value, return 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_rid(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                // The message names the field being read, so each accessor reports its own field
                // name.
                LuaDLL.luaL_error(L, "attempt to index rid on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.rid);
            return 1;
        }

        /// <summary>
        /// Setters take the object from slot 1 and the new value from slot 3, leave slot 2 unread
        /// and push nothing, so they return 0. Every set_ method below uses the same slots.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_rid(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index rid on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // rid is a long, and the explicit cast truncates any fractional part toward zero. For
            // example, 7.9 stores 7 and -7.9 stores -7.
            info.rid = (long) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_gsid(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index gsid on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.gsid);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_gsid(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index gsid on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // gsid and the other int fields below, roleCarrer through guildId except rolename and
            // guildName, use the same truncating cast. Writing level = 3.5 from Lua stores 3.
            info.gsid = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_roleCarrer(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index roleCarrer on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.roleCarrer);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_roleCarrer(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index roleCarrer on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // roleCarrer keeps this spelling in both the C# field and the Lua name, so both must
            // change together.
            info.roleCarrer = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_roleGender(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index roleGender on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.roleGender);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_roleGender(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index roleGender on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            info.roleGender = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_level(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.level);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_level(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // Lua numbers are not range-checked here, so a level is stored exactly as the cast
            // produces it.
            info.level = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_rolename(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index rolename on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.rolename);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_rolename(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index rolename on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // rolename is one of two string fields, with guildName, and is read with GetString
            // instead of a numeric cast.
            info.rolename = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_look(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index look on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.look);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_look(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index look on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // look is stored as an int in the same way, so a fractional value loses its decimals.
            info.look = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_combatPower(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index combatPower on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.combatPower);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_combatPower(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index combatPower on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // combatPower arrives through GetNumber like the other numeric fields and is truncated
            // to an int.
            info.combatPower = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_petId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petId on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.petId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_petId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index petId on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // petId follows the same int pattern; a nil-check failure here reports petId in the
            // message.
            info.petId = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_equipedTitleId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index equipedTitleId on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.equipedTitleId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_equipedTitleId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index equipedTitleId on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // equipedTitleId is spelled with a single p in both the Lua name and the C# field.
            info.equipedTitleId = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_guildId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index guildId on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.guildId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_guildId(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index guildId on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // guildId is an int set from slot 3, like the other id fields except rid, which is a
            // long.
            info.guildId = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_guildName(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index guildName on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            LuaManager.Push(L, info.guildName);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_guildName(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index guildName on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // guildName is the second string field and goes through the same GetString reader as
            // rolename.
            info.guildName = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_equippedFashionIds(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index equippedFashionIds on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // Lua gets whatever Push makes of the List<int> held in the field. Writes go through
            // GetList_Int32, the same reader that SetEquippedFashionIds uses for its two lists.
            LuaManager.Push(L, info.equippedFashionIds);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_equippedFashionIds(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index equippedFashionIds on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // Replaces the field with the list read from slot 3 in a single assignment. This
            // setter cannot change a single element.
            info.equippedFashionIds = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_showFashionAll(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index showFashionAll on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // showFashionAll is the only boolean field in the table.
            LuaManager.Push(L, info.showFashionAll);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_showFashionAll(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index showFashionAll on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // Read with GetBoolean, so the stored value is whatever that reader makes of the Lua
            // value in slot 3.
            info.showFashionAll = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_showFashionLocations(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index showFashionLocations on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // showFashionLocations is the second int-list field and is exposed the same way as
            // equippedFashionIds.
            LuaManager.Push(L, info.showFashionLocations);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_showFashionLocations(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index showFashionLocations on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // Uses the same GetList_Int32 reader and replaces the whole list, as the
            // equippedFashionIds setter does.
            info.showFashionLocations = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_luaBagItem(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index luaBagItem on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // luaBagItem holds a C# object rather than a number or string, and it is pushed back
            // as that object.
            LuaManager.Push(L, info.luaBagItem);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_luaBagItem(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index luaBagItem on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // The explicit cast means that a slot-3 value of another C# type throws
            // InvalidCastException instead of being stored.
            info.luaBagItem = (LuaBagItem) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_luaSkillInfo(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index luaSkillInfo on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // luaSkillInfo is the last field and, like luaBagItem, holds a C# object.
            LuaManager.Push(L, info.luaSkillInfo);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_luaSkillInfo(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, "attempt to index luaSkillInfo on a nil value");
            }
            LuaRoleShowInfo info = (LuaRoleShowInfo) luaObject;
            // The field takes a LuaOtherRoleSkillInfo, so only that type passes the cast. Any
            // other object type throws InvalidCastException before the field is changed.
            info.luaSkillInfo = (LuaOtherRoleSkillInfo) LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
