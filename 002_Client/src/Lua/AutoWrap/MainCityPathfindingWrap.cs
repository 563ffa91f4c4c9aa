/*
 * Lets Lua drive Client.StageUnits.MainCityPathfinding, which is constructed from a
 * Client.Character.Character. Lua creates an instance with New(character) and can call Start with
 * a world position, Update with a time step, and Stop, each on that instance in slot 1. IsMoving
 * is exposed with a getter only. Update is the only method that returns a value to Lua: an integer
 * pushed as a number.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using Client.StageUnits;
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

    public class MainCityPathfindingWrap
    {
        public MainCityPathfindingWrap()
        { // Constructor
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod(EncryptedStrings.Get(157220), New), 
                new LuaMethod(EncryptedStrings.Get(157230), GetClassType), 
                new LuaMethod(EncryptedStrings.Get(184028), Start), 
                new LuaMethod(EncryptedStrings.Get(117276), Stop), 
                new LuaMethod(EncryptedStrings.Get(166594), Update), 
            };
            LuaField[] fields = new LuaField[]{
                new LuaField(EncryptedStrings.Get(266960), get_IsMoving, null), 
            };
            LuaManager.RegisterLib(L, "Client.StageUnits.MainCityPathfinding", typeof(Client.StageUnits.MainCityPathfinding), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // Unlike the parameterless constructors in the other wrappers, New here demands
            // exactly one argument, the Character in slot 1, which goes to the MainCityPathfinding
            // constructor.
            if (argCount == 1)
            {
                Client.Character.Character character;
                character = (Client.Character.Character)LuaManager.GetNetObject(L, 1);
                Client.StageUnits.MainCityPathfinding obj = new Client.StageUnits.MainCityPathfinding(character);
                LuaManager.Push(L, obj);
                return 1;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(526060) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.StageUnits.MainCityPathfinding));
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Start(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // Start needs the instance plus a target, two values in all; any other count raises a
            // Lua error that reports the count.
            if (argCount == 2)
            {
                Client.StageUnits.MainCityPathfinding luaMainCityPathfinding;
                luaMainCityPathfinding = (Client.StageUnits.MainCityPathfinding)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 targetWorldPosition;
                // LuaManager.GetVector3 converts the value in slot 2 into a UnityEngine.Vector3.
                targetWorldPosition = LuaManager.GetVector3(L, 2);
                luaMainCityPathfinding.Start(targetWorldPosition);
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(526184) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Stop(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // Stop takes no parameters, so only the instance is expected.
            if (argCount == 1)
            {
                Client.StageUnits.MainCityPathfinding luaMainCityPathfinding;
                luaMainCityPathfinding = (Client.StageUnits.MainCityPathfinding)LuaManager.GetNetObject(L, 1);
                luaMainCityPathfinding.Stop();
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(526312) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Update(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // Update takes the instance and the elapsed time, two values in all.
            if (argCount == 2)
            {
                Client.StageUnits.MainCityPathfinding luaMainCityPathfinding;
                luaMainCityPathfinding = (Client.StageUnits.MainCityPathfinding)LuaManager.GetNetObject(L, 1);
                float deltaTime;
                // The Lua number is narrowed to float before it is passed on.
                deltaTime = (float)LuaManager.GetNumber(L, 2);
                int result;
                result = luaMainCityPathfinding.Update(deltaTime);
                // lua_pushnumber turns the int result into a Lua number, and returning 1 tells Lua
                // that one value was pushed.
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(526438) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsMoving(IntPtr L)
        {
            object target;
            target = LuaManager.GetLuaObject(L, 1);

            // A null lookup for slot 1 triggers a Lua error instead of an IsMoving read.
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(526568));
            }
            Client.StageUnits.MainCityPathfinding luaMainCityPathfinding = (Client.StageUnits.MainCityPathfinding)target;
            LuaManager.Push(L, luaMainCityPathfinding.IsMoving);
            return 1;
        }

    }
}
