/*
 * Exposes the game's GuildWarStateUtility class to Lua scripts. Register builds a table that maps
 * script-visible names to static callbacks, plus one static field, Instance, with a getter and
 * setter, and hands both to LuaManager.RegisterLib under the full type name with object as the
 * base type. Each callback reads its arguments from the Lua stack, where slot 1 holds the target
 * instance for instance methods. It checks the argument count with lua_gettop, casts the values,
 * forwards the call to the utility, pushes any result and returns how many values it pushed.
 * Register has to run on a Lua state before scripts can call any of these names.
 */
namespace Lua.AutoWrap
{
    using System;
    using Client.BattleFSM;
    using Client.Character;
    using Client.InGameFSM;
    using Client.StageUnits;
    using LuaInterface;
    using UnityEngine;

    /// <summary>
    /// Holds only static callbacks with no state of their own; every call reaches the
    /// GuildWarStateUtility object that the script passes in slot 1, or the static Instance.
    /// </summary>
    public class GuildWarStateUtilityWrap
    {
        public GuildWarStateUtilityWrap()
        {
        }

        /// <summary>
        /// The string in each LuaMethod is the exact name Lua code calls, and ".ctor" is routed to
        /// New. Renaming a string changes the script-facing API without any compile error, so
        /// matching Lua callers must be updated too.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[] { 
                new LuaMethod(".ctor", new LuaCSFunction(GuildWarStateUtilityWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(GuildWarStateUtilityWrap.GetClassType)), new LuaMethod("_CoMonumentPlayAction", new LuaCSFunction(GuildWarStateUtilityWrap._CoMonumentPlayAction)), new LuaMethod("Clear", new LuaCSFunction(GuildWarStateUtilityWrap.Clear)), new LuaMethod("GetCD", new LuaCSFunction(GuildWarStateUtilityWrap.GetCD)), new LuaMethod("GetCurTerritoryId", new LuaCSFunction(GuildWarStateUtilityWrap.GetCurTerritoryId)), new LuaMethod("GetFsName", new LuaCSFunction(GuildWarStateUtilityWrap.GetFsName)), new LuaMethod("GetMaxReseizeCD", new LuaCSFunction(GuildWarStateUtilityWrap.GetMaxReseizeCD)), new LuaMethod("GetPlayer", new LuaCSFunction(GuildWarStateUtilityWrap.GetPlayer)), new LuaMethod("GetShowInfo", new LuaCSFunction(GuildWarStateUtilityWrap.GetShowInfo)), 
                new LuaMethod("GetTitleHeightScale", new LuaCSFunction(GuildWarStateUtilityWrap.GetTitleHeightScale)), new LuaMethod("Init", new LuaCSFunction(GuildWarStateUtilityWrap.Init)), new LuaMethod("IsChest", new LuaCSFunction(GuildWarStateUtilityWrap.IsChest)), new LuaMethod("IsFootStone", new LuaCSFunction(GuildWarStateUtilityWrap.IsFootStone)), new LuaMethod("IsFsPlayer", new LuaCSFunction(GuildWarStateUtilityWrap.IsFsPlayer)), new LuaMethod("IsGuildWarActive", new LuaCSFunction(GuildWarStateUtilityWrap.IsGuildWarActive)), new LuaMethod("OnEnter", new LuaCSFunction(GuildWarStateUtilityWrap.OnEnter)), new LuaMethod("OnExit", new LuaCSFunction(GuildWarStateUtilityWrap.OnExit)), new LuaMethod("RefreshChest", new LuaCSFunction(GuildWarStateUtilityWrap.RefreshChest)), new LuaMethod("ShowChest", new LuaCSFunction(GuildWarStateUtilityWrap.ShowChest)), new LuaMethod("Tick", new LuaCSFunction(GuildWarStateUtilityWrap.Tick)), new LuaMethod("UpdateFootStones", new LuaCSFunction(GuildWarStateUtilityWrap.UpdateFootStones))
             };
            // Instance is exposed as a field rather than a method, so scripts read and assign it
            // through the get_Instance and set_Instance pair below.
            LuaField[] fields = new LuaField[] { new LuaField("Instance", new LuaCSFunction(GuildWarStateUtilityWrap.get_Instance), new LuaCSFunction(GuildWarStateUtilityWrap.set_Instance)) };
            // Registering with typeof(object) as the base type means Lua sees no inherited members
            // beyond those of object.
            LuaManager.RegisterLib(L, "Client.InGameFSM.GuildWarStateUtility", typeof(GuildWarStateUtility), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _CoMonumentPlayAction(IntPtr L)
        {
            // lua_gettop returns the number of values on the stack, which here is the argument
            // count. Three are expected: the instance, a Player and a Vector3.
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 3)
            {
                // The count is part of the error text, so a script passing 2 values gets a message
                // ending in "args count:2".
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility._CoMonumentPlayAction, args count:" + nObjs);
                return 0;
            }
            GuildWarStateUtility obj = (GuildWarStateUtility) LuaManager.GetNetObject(L, 1);
            Player item = (Player) LuaManager.GetNetObject(L, 2);
            Vector3 playerTarget = LuaManager.GetVector3(L, 3);
            // The returned IEnumerator is not iterated here. It goes to Lua as an object, and
            // whatever drives it must step it on the Lua or Unity side.
            System.Collections.IEnumerator returnParameter = obj._CoMonumentPlayAction(item, playerTarget);
            LuaManager.Push(L, returnParameter);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Clear(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.Clear, args count:" + nObjs);
                return 0;
            }
            ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).Clear();
            // Returns 0 because Clear is void and nothing was pushed; the return value tells Lua
            // how many results are on the stack.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetCD(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.GetCD, args count:" + nObjs);
                return 0;
            }
            // The Lua number in slot 2 is narrowed with an (int) cast, which truncates toward
            // zero. For example, 3.9 becomes 3 and -1.5 becomes -1 before GetCD sees it. The
            // result is pushed back as a Lua number.
            LuaDLL.lua_pushnumber(L, ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).GetCD((int) LuaManager.GetNumber(L, 2)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Takes no arguments and does no count check, so any extra values a script passes are
            // ignored.
            LuaManager.Push(L, typeof(GuildWarStateUtility));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetCurTerritoryId(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.GetCurTerritoryId, args count:" + nObjs);
                return 0;
            }
            // Only the instance is expected. The territory id comes back to Lua as a number.
            LuaDLL.lua_pushnumber(L, ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).GetCurTerritoryId());
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetFsName(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.GetFsName, args count:" + nObjs);
                return 0;
            }
            // The index is truncated to an int in the same way as in GetCD. The returned string is
            // pushed as a Lua string.
            string returnParameter = ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).GetFsName((int) LuaManager.GetNumber(L, 2));
            LuaDLL.lua_pushstring(L, returnParameter);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetMaxReseizeCD(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.GetMaxReseizeCD, args count:" + nObjs);
                return 0;
            }
            LuaDLL.lua_pushnumber(L, ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).GetMaxReseizeCD());
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPlayer(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.GetPlayer, args count:" + nObjs);
                return 0;
            }
            GuildWarStateUtility obj = (GuildWarStateUtility) LuaManager.GetNetObject(L, 1);
            // The Player result is pushed through LuaManager.Push, which wraps it as an object
            // reference rather than converting it to a plain Lua value.
            LuaManager.Push(L, obj.GetPlayer((int) LuaManager.GetNumber(L, 2)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetShowInfo(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.GetShowInfo, args count:" + nObjs);
                return 0;
            }
            // The LuaRoleShowInfo result is pushed as an object, so Lua reads its members through
            // its own registered wrapper, if one exists.
            LuaRoleShowInfo item = ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).GetShowInfo((int) LuaManager.GetNumber(L, 2));
            LuaManager.Push(L, item);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetTitleHeightScale(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.GetTitleHeightScale, args count:" + nObjs);
                return 0;
            }
            // The float or double scale is pushed as a Lua number. The lookup key in slot 2 is
            // truncated to an int first.
            LuaDLL.lua_pushnumber(L, ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).GetTitleHeightScale((int) LuaManager.GetNumber(L, 2)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Init(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.Init, args count:" + nObjs);
                return 0;
            }
            ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).Init();
            // Returns 0 because Init is void. Lua only calls it; it gets nothing back.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsChest(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            // Picks between the two IsChest overloads by looking at the runtime types. If slot 1
            // is a GuildWarStateUtility and slot 2 is a number, the int overload is used, so
            // IsChest(util, 1001) passes 1001 as a monster id.
            if ((nObjs == 2) && LuaManager.CheckTypes(L, 1, typeof(GuildWarStateUtility), typeof(int)))
            {
                GuildWarStateUtility obj = (GuildWarStateUtility) LuaManager.GetNetObject(L, 1);
                int monsterId = (int) LuaManager.GetNumber(L, 2);
                LuaDLL.lua_pushboolean(L, obj.IsChest(monsterId));
                return 1;
            }
            // The count check runs only after the int-overload test fails, so a 2-argument call
            // that reaches this point falls through to the Monster overload.
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.IsChest, args count:" + nObjs);
                return 0;
            }
            GuildWarStateUtility utility = (GuildWarStateUtility) LuaManager.GetNetObject(L, 1);
            // In the fallback, slot 2 is cast to Monster. A call like IsChest(util, monsterObject)
            // lands here, and any non-number value that is not a Monster fails at this cast.
            Monster monster = (Monster) LuaManager.GetNetObject(L, 2);
            LuaDLL.lua_pushboolean(L, utility.IsChest(monster));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsFootStone(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.IsFootStone, args count:" + nObjs);
                return 0;
            }
            // The number in slot 2 is truncated to an int. IsFootStone's bool result is pushed as
            // a Lua boolean.
            LuaDLL.lua_pushboolean(L, ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).IsFootStone((int) LuaManager.GetNumber(L, 2)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsFsPlayer(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.IsFsPlayer, args count:" + nObjs);
                return 0;
            }
            // The same pattern as IsFootStone: an int key taken from slot 2 and a bool result
            // pushed as a Lua boolean.
            LuaDLL.lua_pushboolean(L, ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).IsFsPlayer((int) LuaManager.GetNumber(L, 2)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsGuildWarActive(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.IsGuildWarActive, args count:" + nObjs);
                return 0;
            }
            // Only the instance is expected. The bool result maps directly to a Lua boolean.
            LuaDLL.lua_pushboolean(L, ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).IsGuildWarActive());
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            // Only the parameterless constructor is exposed. Calling the type with any arguments
            // raises the error below instead of constructing an object.
            if (nObjs == 0)
            {
                GuildWarStateUtility obj = new GuildWarStateUtility();
                // The new object is pushed as a reference, so later calls from Lua pass it back in
                // slot 1.
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.InGameFSM.GuildWarStateUtility.New, args count:" + nObjs);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnEnter(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.OnEnter, args count:" + nObjs);
                return 0;
            }
            ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).OnEnter();
            // Returns 0 because OnEnter is void. The wrapper enforces no order between OnEnter,
            // Tick and OnExit; it simply forwards each call.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnExit(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.OnExit, args count:" + nObjs);
                return 0;
            }
            ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).OnExit();
            // Like OnEnter, this forwards the call with only the instance on the stack and pushes
            // nothing.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RefreshChest(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.RefreshChest, args count:" + nObjs);
                return 0;
            }
            ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).RefreshChest();
            // RefreshChest takes no data from Lua beyond the instance and pushes nothing back.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ShowChest(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.ShowChest, args count:" + nObjs);
                return 0;
            }
            GuildWarStateUtility obj = (GuildWarStateUtility) LuaManager.GetNetObject(L, 1);
            // The number in slot 2 is truncated to an int. ShowChest's bool result is pushed back
            // as a Lua boolean.
            LuaDLL.lua_pushboolean(L, obj.ShowChest((int) LuaManager.GetNumber(L, 2)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Tick(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.Tick, args count:" + nObjs);
                return 0;
            }
            ((GuildWarStateUtility) LuaManager.GetNetObject(L, 1)).Tick((float) LuaManager.GetNumber(L, 2));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UpdateFootStones(IntPtr L)
        {
            int nObjs = LuaDLL.lua_gettop(L);
            if (nObjs != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildWarStateUtility.UpdateFootStones, args count:" + nObjs);
                return 0;
            }
            GuildWarStateUtility obj = (GuildWarStateUtility) LuaManager.GetNetObject(L, 1);
            // Slot 2 must hold a GuildWarSceneInfo object; it is cast directly, with no type check
            // like the one IsChest performs.
            GuildWarSceneInfo info = (GuildWarSceneInfo) LuaManager.GetNetObject(L, 2);
            obj.UpdateFootStones(info);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(IntPtr L)
        {
            // Reads the static Instance with no argument check, so Lua gets whatever value is
            // currently stored there.
            LuaManager.Push(L, GuildWarStateUtility.Instance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Instance(IntPtr L)
        {
            // The new value is read from stack slot 3, and slots 1 and 2 are ignored. There is no
            // count check, so the assignment depends on the caller placing the value in slot 3.
            GuildWarStateUtility.Instance = (GuildWarStateUtility) LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
