/*
 * Exposes the battle-side world boss rank container to Lua scripts. Register binds a constructor,
 * a type query, an indexer, an AddItem call and two read-only properties under the container's
 * full type name. Each callback reads its arguments from the Lua stack, calls the real container
 * and pushes any result back. Stack slot 1 holds the container in every instance call, so the
 * explicit arguments start at slot 2.
 */
using System;
using Lua;
using LuaInterface;
using Client.BattleFSM;
using RegistType = System.IntPtr;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;
using Quaternion = UnityEngine.Quaternion;
using Color = UnityEngine.Color;

namespace Lua.AutoWrap
{
    public class WorldBossRankInfoContainerWrap
    {

       public WorldBossRankInfoContainerWrap()
        {
        }

        /// <summary>
        /// Methods and fields are built into separate tables and handed to LuaManager.RegisterLib
        /// with object as the base type.
        /// </summary>
        public static void Register(RegistType L)
        {
            LuaMethod[] method = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("get_Item", get_Item),
                new LuaMethod("AddItem", AddItem),
            };

            // Each field has a getter and a null setter, so Lua can read Count and HasHostInfo but
            // has no way to assign them.
            LuaField[] field = new LuaField[]
            {
                new LuaField("Count", get_Count, null),
                new LuaField("HasHostInfo", get_HasHostInfo, null),
            };

            LuaManager.RegisterLib(L, "Client.BattleFSM.WorldBossRankInfoContainer", typeof(Client.BattleFSM.WorldBossRankInfoContainer), method, field, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(RegistType L)
        {
            // lua_gettop gives the number of arguments on the stack, and New accepts only zero.
            int argc = LuaDLL.lua_gettop(L);

            if (argc == 0)
            {
                var obj = new Client.BattleFSM.WorldBossRankInfoContainer();
                LuaManager.Push(L, obj);
                // The return value tells Lua how many results were pushed, here the one new
                // container.
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.BattleFSM.WorldBossRankInfoContainer.New, argc is:" + argc);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(RegistType L)
        {
            Lua.LuaManager.Push(L, typeof(Client.BattleFSM.WorldBossRankInfoContainer));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AddItem(RegistType L)
        {
            int argc = LuaDLL.lua_gettop(L);

            // Five covers the container in slot 1 plus name, rank, server name and the host-award
            // flag in slots 2 to 5.
            if (argc == 5)
            {
                var container = (Client.BattleFSM.WorldBossRankInfoContainer)LuaManager.GetNetObject(L, 1);
                var name = LuaManager.GetString(L, 2);
                var rank = (int)LuaManager.GetNumber(L, 3);
                var serverName = LuaManager.GetString(L, 4);
                var isHostAward = LuaManager.GetBoolean(L, 5);

                container.AddItem(name, rank, serverName, isHostAward);

                // Returning 0 pushes no result, so the Lua call yields nothing.
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.WorldBossRankInfoContainer.AddItem, argc is:" + argc);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Item(RegistType L)
        {
            // There is no argument count check here, and the index goes straight to the
            // container's indexer, so its range rules apply.
            var obj = (Client.BattleFSM.WorldBossRankInfoContainer)LuaManager.GetNetObject(L, 1);
            var index = (int)LuaManager.GetNumber(L, 2);

            var reVal = obj[index];
            LuaManager.Push(L, reVal);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Count(RegistType L)
        {
            // Properties fetch the object with GetLuaObject and check for null before the cast.
            var rawObj = LuaManager.GetLuaObject(L, 1);

            if (rawObj == null)
                LuaDLL.luaL_error(L, "[Client.BattleFSM.WorldBossRankInfoContainer.Count] cannot get Client.BattleFSM.WorldBossRankInfoContainer");

            Client.BattleFSM.WorldBossRankInfoContainer obj = (Client.BattleFSM.WorldBossRankInfoContainer)rawObj;
            LuaManager.Push(L, obj.Count);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_HasHostInfo(RegistType L)
        {
            // Follows the same null check and cast as Count.
            var rawObj = LuaManager.GetLuaObject(L, 1);

            if (rawObj == null)
                LuaDLL.luaL_error(L, "[Client.BattleFSM.WorldBossRankInfoContainer.HasHostInfo] cannot get Client.BattleFSM.WorldBossRankInfoContainer");

            Client.BattleFSM.WorldBossRankInfoContainer obj = (Client.BattleFSM.WorldBossRankInfoContainer)rawObj;
            LuaManager.Push(L, obj.HasHostInfo);
            return 1;
        }
    }
}
