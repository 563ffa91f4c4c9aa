/*
 * Gives Lua access to the static method UpdateOtherRoleInfos of
 * Client.Character.MainCityElsePlayerUtility, with no fields. Construction from Lua is refused, so
 * scripts use the type only through that static method and its System.Type. The update takes a
 * container of role ids and a container of role show infos, both read as C# objects from the
 * stack, and passes them on unchanged.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using Client.BattleFSM;
    using Client.Character;
    using Client;
    using UnityEngine;
    using Object = UnityEngine.Object;
    using CSObject = System.Object;
    using CSMethodBase = System.Reflection.MethodBase;
    using CSConstructorInfo = System.Reflection.ConstructorInfo;
    using CSMethodInfo = System.Reflection.MethodInfo;
    using CSEventInfo = System.Reflection.EventInfo;
    using CSFieldInfo = System.Reflection.FieldInfo;
    using CSPropertyInfo = System.Reflection.PropertyInfo;

    public class MainCityElsePlayerUtilityWrap
    {
        public MainCityElsePlayerUtilityWrap()
        { // Constructor
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod(EncryptedStrings.Get(157220), New), 
                new LuaMethod(EncryptedStrings.Get(157230), GetClassType), 
                new LuaMethod(EncryptedStrings.Get(525672), UpdateOtherRoleInfos), 
            };
            LuaField[] fields = new LuaField[]{
            };
            LuaManager.RegisterLib(L, "Client.Character.MainCityElsePlayerUtility", typeof(Client.Character.MainCityElsePlayerUtility), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Raises a Lua error on every call, so no instance is ever created here.
            LuaDLL.luaL_error(L, EncryptedStrings.Get(525716));
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.Character.MainCityElsePlayerUtility));
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int UpdateOtherRoleInfos(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // Because the method is static, the two arguments sit in slots 1 and 2 with no
            // instance in front. Order matters: the role-id container comes first and the
            // show-info container second.
            if (argCount == 2)
            {
                Client.BattleFSM.RoleIDContainer allyFutureBattleRoleIds;
                allyFutureBattleRoleIds = (Client.BattleFSM.RoleIDContainer)LuaManager.GetNetObject(L, 1);
                Client.BattleFSM.LuaRoleShowInfoContainer luaRoleShowInfos;
                luaRoleShowInfos = (Client.BattleFSM.LuaRoleShowInfoContainer)LuaManager.GetNetObject(L, 2);
                // Nothing is pushed, so Lua receives no return value.
                Client.Character.MainCityElsePlayerUtility.UpdateOtherRoleInfos(allyFutureBattleRoleIds, luaRoleShowInfos);
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(525890) + argCount);
            return 0;
        }

    }
}
