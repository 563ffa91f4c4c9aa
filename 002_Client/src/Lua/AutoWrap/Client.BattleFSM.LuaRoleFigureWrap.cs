/*
 * Exposes a role's figure data to Lua scripts. Register hands LuaManager.RegisterLib a method
 * table and a field table under the name Client.BattleFSM.LuaRoleFigure, and each entry points at
 * a static callback here. A script call arrives as the Lua state pointer. The callback checks how
 * many values sit on the Lua stack, converts them with LuaManager getters, calls the LuaRoleFigure
 * member and pushes any result back. Field access runs through get_ and set_ pairs that read the
 * target object from stack slot 1 and, for writes, the new value from slot 3. Nothing is cached
 * between calls, and each callback works only on the stack it is given.
 */
using Client.BattleFSM;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Has no state of its own: the binding uses only its static members, and each of them takes
    /// the Lua state, reads its inputs from the Lua stack and returns how many results it pushed.
    /// </summary>
    public class LuaRoleFigureWrap
    {
        public LuaRoleFigureWrap()
        {
        }

        /// <summary>
        /// Has to run on a Lua state before scripts there can reach LuaRoleFigure by this name. The
        /// strings in both tables are the exact names Lua code uses, so renaming a C# member leaves
        /// the Lua side unchanged unless the string here changes too.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Callable members, each pairing the Lua-visible name with the static callback that
            // handles it; there are four, and a script calling any other name does not reach this
            // class.
            LuaMethod[] reg =
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("SetEquippedFashionIds", SetEquippedFashionIds),
                new LuaMethod("ToPlayerInfo", ToPlayerInfo),
            };
            // Each entry maps a Lua-visible field name to a getter and a setter. Both are given
            // for all eighteen fields, so scripts can read and overwrite every one, including the
            // lists and nested objects.
            LuaField[] field =
            {
                new LuaField("rid", get_rid, set_rid),
                new LuaField("gsid", get_gsid, set_gsid),
                new LuaField("roleCarrer", get_roleCarrer, set_roleCarrer),
                new LuaField("roleGender", get_roleGender, set_roleGender),
                new LuaField("level", get_level, set_level),
                new LuaField("rolename", get_rolename, set_rolename),
                new LuaField("look", get_look, set_look),
                new LuaField("vipLevel", get_vipLevel, set_vipLevel),
                new LuaField("combatPower", get_combatPower, set_combatPower),
                new LuaField("equipedTitleId", get_equipedTitleId, set_equipedTitleId),
                new LuaField("guildId", get_guildId, set_guildId),
                new LuaField("equippedFashionIds", get_equippedFashionIds, set_equippedFashionIds),
                new LuaField("showFashionAll", get_showFashionAll, set_showFashionAll),
                new LuaField("showFashionLocations", get_showFashionLocations, set_showFashionLocations),
                new LuaField("luaBagItem", get_luaBagItem, set_luaBagItem),
                new LuaField("luaAttrInfo", get_luaAttrInfo, set_luaAttrInfo),
                new LuaField("luaSkillInfo", get_luaSkillInfo, set_luaSkillInfo),
                new LuaField("otherRolePetInfo", get_otherRolePetInfo, set_otherRolePetInfo),
            };

            // The name registered is the full namespace-qualified one, so scripts write
            // Client.BattleFSM.LuaRoleFigure. typeof(object) goes in the last parameter alongside
            // the wrapped type and the two tables.
            LuaManager.RegisterLib(L, "Client.BattleFSM.LuaRoleFigure", typeof(LuaRoleFigure), reg, field, typeof(object));
        }

        /// <summary>
        /// Builds a LuaRoleFigure for Lua through its parameterless constructor. Only a stack of
        /// zero arguments is accepted, so LuaRoleFigure.New() works, while LuaRoleFigure:New()
        /// passes the receiver as an argument, makes the count 1 and lands in the error branch.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // lua_gettop gives the number of values on the stack, which on entry to a callback is
            // the number of arguments the script passed.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                Client.BattleFSM.LuaRoleFigure obj = new Client.BattleFSM.LuaRoleFigure();
                // Returning 1 tells Lua that one result, the object pushed just above, is on the
                // stack for the caller.
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // Raises a Lua error. The count is appended right after the method name with no
                // separator, so a call with two arguments gives a message ending in New2.
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.BattleFSM.LuaRoleFigure.New" + count);
                return 0;
            }
        }

        /// <summary>
        /// Pushes the System.Type of LuaRoleFigure rather than an instance and ignores whatever
        /// arguments are on the stack; one result is returned.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.BattleFSM.LuaRoleFigure));
            return 1;
        }

        /// <summary>
        /// Forwards two integer lists to LuaRoleFigure.SetEquippedFashionIds. The required count of
        /// 3 includes the object itself, so Lua calls this as obj:SetEquippedFashionIds(a, b); a
        /// dot call without obj reaches only 2 and fails.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetEquippedFashionIds(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                // GetNetObject reads the C# object behind slot 1. If that slot holds a C# object
                // of some other type, the cast throws InvalidCastException.
                Client.BattleFSM.LuaRoleFigure obj = (Client.BattleFSM.LuaRoleFigure)LuaManager.GetNetObject(L, 1);
                // Slots 2 and 3 are converted to List<int> by GetList_Int32 in argument order, so
                // the first list written after obj in Lua becomes arg0.
                System.Collections.Generic.List<int> arg0 = LuaManager.GetList_Int32(L, 2);
                System.Collections.Generic.List<int> arg1 = LuaManager.GetList_Int32(L, 3);
                obj.SetEquippedFashionIds(arg0, arg1);
                // Nothing is pushed back, so the Lua call yields no values.
                return 0;
            }
            else
            {
                // Same error form as New: a dot call with two lists gives a message ending in
                // SetEquippedFashionIds2.
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaRoleFigure.SetEquippedFashionIds" + count);
                return 0;
            }
        }

        /// <summary>
        /// Converts the figure into a Client.PlayerInfo. It expects the object plus one boolean, a
        /// count of 2, as in obj:ToPlayerInfo(flag).
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ToPlayerInfo(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.BattleFSM.LuaRoleFigure obj = (Client.BattleFSM.LuaRoleFigure)LuaManager.GetNetObject(L, 1);
                // The flag read with GetBoolean is passed straight to ToPlayerInfo; how it shapes
                // the result is decided inside that method.
                System.Boolean arg0 = LuaManager.GetBoolean(L, 2);
                Client.PlayerInfo o = obj.ToPlayerInfo(arg0);
                // Whatever ToPlayerInfo returned is pushed as the single return value.
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                // A missing boolean gives a count of 1, and the message then ends in
                // ToPlayerInfo1.
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaRoleFigure.ToPlayerInfo" + count);
                return 0;
            }
        }

        /// <summary>
        /// Read side of rid; every getter below follows this same shape. Slot 1 holds the object
        /// being indexed, fetched with GetLuaObject, and a nil there raises the attempt-to-index
        /// error naming the field.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_rid(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index rid on a nil value");
            }

            // The cast assumes slot 1 holds a LuaRoleFigure; any other non-null object throws
            // InvalidCastException here.
            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            // Pushes the field's current value as the one result.
            LuaManager.Push(L, o.rid);
            return 1;
        }

        /// <summary>
        /// Write side of rid, and the shape of every setter below: the object comes from slot 1 and
        /// the new value from slot 3, while slot 2 is not read.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_rid(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index rid on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            // rid is the one numeric field cast to Int64. If the number read has a fractional
            // part, the explicit cast drops it toward zero, so 12.9 stores 12.
            o.rid = (System.Int64)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_gsid(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index gsid on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.gsid);
            return 1;
        }

        /// <summary>
        /// gsid and the other numeric fields below are cast to Int32 instead of Int64, with the
        /// same truncation of any fractional part.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_gsid(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index gsid on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.gsid = (System.Int32)LuaManager.GetNumber(L, 3);
            // Returning 0 means the assignment pushes nothing back to Lua.
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_roleCarrer(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index roleCarrer on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.roleCarrer);
            return 1;
        }

        /// <summary>
        /// The stored value comes only from slot 3, so an assignment with nothing in that slot
        /// hands GetNumber an empty position.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_roleCarrer(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index roleCarrer on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.roleCarrer = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_roleGender(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index roleGender on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.roleGender);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_roleGender(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index roleGender on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.roleGender = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Like the other int getters, this pushes the stored Int32 as is; Lua receives it as a
        /// number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_level(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.level);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_level(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.level = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_rolename(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index rolename on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.rolename);
            return 1;
        }

        /// <summary>
        /// rolename is the only field read with GetString instead of a numeric conversion; what a
        /// non-string value in slot 3 becomes depends on GetString.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_rolename(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index rolename on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.rolename = LuaManager.GetString(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_look(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index look on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.look);
            return 1;
        }

        /// <summary>
        /// look is stored as a plain Int32 like the level and guild fields, with no check against
        /// any set of allowed values in this callback.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_look(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index look on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.look = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_vipLevel(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index vipLevel on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.vipLevel);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_vipLevel(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index vipLevel on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.vipLevel = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_combatPower(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index combatPower on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.combatPower);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_combatPower(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index combatPower on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.combatPower = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// The Lua name keeps the equipedTitleId spelling of the C# field, so scripts must use that
        /// spelling, unlike equippedFashionIds.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_equipedTitleId(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index equipedTitleId on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.equipedTitleId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_equipedTitleId(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index equipedTitleId on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.equipedTitleId = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_guildId(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index guildId on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.guildId);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_guildId(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index guildId on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.guildId = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Pushes the equippedFashionIds list object itself as the result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_equippedFashionIds(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index equippedFashionIds on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.equippedFashionIds);
            return 1;
        }

        /// <summary>
        /// A field write on equippedFashionIds assigns the list directly and does not go through
        /// SetEquippedFashionIds.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_equippedFashionIds(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index equippedFashionIds on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            // Replaces the whole list with the one GetList_Int32 builds from slot 3, instead of
            // editing the current entries.
            o.equippedFashionIds = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_showFashionAll(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index showFashionAll on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.showFashionAll);
            return 1;
        }

        /// <summary>
        /// showFashionAll is read with GetBoolean, the same conversion ToPlayerInfo uses for its
        /// flag.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_showFashionAll(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index showFashionAll on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.showFashionAll = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_showFashionLocations(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index showFashionLocations on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.showFashionLocations);
            return 1;
        }

        /// <summary>
        /// showFashionLocations is handled like equippedFashionIds: the getter pushes the list and
        /// the setter replaces it with a new List&lt;int&gt; from slot 3.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_showFashionLocations(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index showFashionLocations on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.showFashionLocations = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        /// <summary>
        /// The nested-object getters push the stored reference, whatever its current value is, as
        /// the one result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_luaBagItem(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index luaBagItem on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.luaBagItem);
            return 1;
        }

        /// <summary>
        /// The nested object fields are set from GetNetObject on slot 3 and cast to their declared
        /// type; a C# object of another type there throws InvalidCastException.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_luaBagItem(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index luaBagItem on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            o.luaBagItem = (Client.BattleFSM.LuaBagItem)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_luaAttrInfo(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index luaAttrInfo on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.luaAttrInfo);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_luaAttrInfo(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index luaAttrInfo on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            // luaAttrInfo takes a LuaOtherRoleAttribute.
            o.luaAttrInfo = (Client.BattleFSM.LuaOtherRoleAttribute)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_luaSkillInfo(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index luaSkillInfo on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.luaSkillInfo);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_luaSkillInfo(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index luaSkillInfo on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            // luaSkillInfo takes a LuaOtherRoleSkillInfo.
            o.luaSkillInfo = (Client.BattleFSM.LuaOtherRoleSkillInfo)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_otherRolePetInfo(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index otherRolePetInfo on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            LuaManager.Push(L, o.otherRolePetInfo);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_otherRolePetInfo(System.IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index otherRolePetInfo on a nil value");
            }

            Client.BattleFSM.LuaRoleFigure o = (Client.BattleFSM.LuaRoleFigure)obj;
            // This field's type is in the Client namespace rather than Client.BattleFSM, so the
            // cast names Client.LuaOtherRolePetInfo.
            o.otherRolePetInfo = (Client.LuaOtherRolePetInfo)LuaManager.GetNetObject(L, 3);
            return 0;
        }

    }
}
