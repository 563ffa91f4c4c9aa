/*
 * Exposes Client.LuaTrainingRecords to Lua scripts as the library "Client.LuaTrainingRecords".
 * Register builds a table of static callbacks (constructor, type lookup, indexer, Refresh, Reset,
 * Start and Stop) plus a Count field, and hands them to LuaManager.RegisterLib. Each callback
 * receives the raw Lua state and reads its arguments from stack slots starting at 1, where a call
 * on an object puts the instance. It forwards the call to the C# object, pushes any result and
 * returns how many values it pushed. Most callbacks check the argument count and raise a Lua error
 * on a mismatch, with the received count appended to the message.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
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

    public class LuaTrainingRecordsWrap
    {
        public LuaTrainingRecordsWrap()
        { // Constructor
        }

        /// <summary>
        /// Must run against a Lua state before scripts can reach the type. The Lua-side names come
        /// from EncryptedStrings.Get lookups, and each points at one of the static callbacks below.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod(EncryptedStrings.Get(157220), New), 
                new LuaMethod(EncryptedStrings.Get(157230), GetClassType), 
                new LuaMethod(EncryptedStrings.Get(158564), get_Item), 
                new LuaMethod(EncryptedStrings.Get(523732), Refresh), 
                new LuaMethod(EncryptedStrings.Get(117262), Reset), 
                new LuaMethod(EncryptedStrings.Get(184028), Start), 
                new LuaMethod(EncryptedStrings.Get(117276), Stop), 
            };
            // Count is registered with a getter and a null setter, so this wrapper supplies only a
            // read path for it.
            LuaField[] fields = new LuaField[]{
                new LuaField(EncryptedStrings.Get(377756), get_Count, null), 
            };
            LuaManager.RegisterLib(L, "Client.LuaTrainingRecords", typeof(Client.LuaTrainingRecords), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // At entry, lua_gettop gives the number of arguments Lua passed, and only a call with
            // zero arguments builds an object.
            int argCount = LuaDLL.lua_gettop(L);

            if (argCount == 0)
            {
                Client.LuaTrainingRecords obj = new Client.LuaTrainingRecords();
                LuaManager.Push(L, obj);
                return 1;
            }
            // Any other count raises a Lua error with that count appended; for example, a call
            // with one argument ends its message with 1.
            LuaDLL.luaL_error(L, EncryptedStrings.Get(523750) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.LuaTrainingRecords));
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Item(IntPtr L)
        {
            Client.LuaTrainingRecords luaTrainingRecords;
            // The records object is read from slot 1 and the index from slot 2. The (int) cast
            // drops any fraction, so 2.7 reaches the indexer as 2.
            luaTrainingRecords = (Client.LuaTrainingRecords)LuaManager.GetNetObject(L, 1);
            int index;
            index = (int)LuaManager.GetNumber(L, 2);
            Client.LuaTrainingData item;
            item = luaTrainingRecords[index];
            LuaManager.Push(L, item);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Refresh(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // Two values are required because a method call on an object passes the object first:
            // slot 1 holds the records instance and slot 2 holds the inGame flag.
            if (argCount == 2)
            {
                Client.LuaTrainingRecords luaTrainingRecords;
                luaTrainingRecords = (Client.LuaTrainingRecords)LuaManager.GetNetObject(L, 1);
                bool inGame;
                inGame = LuaManager.GetBoolean(L, 2);
                luaTrainingRecords.Refresh(inGame);
                // Refresh gives nothing back to Lua, so zero results are reported.
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(523872) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Reset(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            // Reset, Start and Stop take no parameters, so the instance in slot 1 is the only
            // expected argument. A call that omits the object gives a count of zero and ends in
            // the error below.
            if (argCount == 1)
            {
                Client.LuaTrainingRecords luaTrainingRecords;
                luaTrainingRecords = (Client.LuaTrainingRecords)LuaManager.GetNetObject(L, 1);
                luaTrainingRecords.Reset();
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(524002) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Start(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            if (argCount == 1)
            {
                Client.LuaTrainingRecords luaTrainingRecords;
                luaTrainingRecords = (Client.LuaTrainingRecords)LuaManager.GetNetObject(L, 1);
                luaTrainingRecords.Start();
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(524128) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Stop(IntPtr L)
        {
            int argCount;
            argCount = LuaDLL.lua_gettop(L);

            if (argCount == 1)
            {
                Client.LuaTrainingRecords luaTrainingRecords;
                luaTrainingRecords = (Client.LuaTrainingRecords)LuaManager.GetNetObject(L, 1);
                luaTrainingRecords.Stop();
                return 0;
            }
            LuaDLL.luaL_error(L, EncryptedStrings.Get(524254) + argCount);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Count(IntPtr L)
        {
            object target;
            // A null from GetLuaObject for slot 1 triggers a Lua error instead of a Count read.
            target = LuaManager.GetLuaObject(L, 1);

            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(482776));
            }
            Client.LuaTrainingRecords luaTrainingRecords = (Client.LuaTrainingRecords)target;
            LuaManager.Push(L, luaTrainingRecords.Count);
            return 1;
        }

    }
}
