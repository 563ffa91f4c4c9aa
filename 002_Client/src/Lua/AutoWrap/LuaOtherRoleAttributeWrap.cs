/*
 * Exposes Client.BattleFSM.LuaOtherRoleAttribute to Lua under its full name, with a zero-argument
 * constructor, its class type and three instance methods, but no fields. Each callback checks the
 * number of stack values, takes the receiver from slot 1 and the rest from later slots, and calls
 * the C# method. It returns the count of pushed results, which is zero for each of the three
 * instance methods. Scripts therefore get nothing back from AddAttributeItem, Apply or Reserve.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class LuaOtherRoleAttributeWrap
    {
        public LuaOtherRoleAttributeWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("AddAttributeItem", AddAttributeItem),
                new LuaMethod("Apply", Apply),
                new LuaMethod("Reserve", Reserve)
            };
            LuaField[] fields = new LuaField[]
            {
            };
            LuaManager.RegisterLib(L, "Client.BattleFSM.LuaOtherRoleAttribute", typeof(Client.BattleFSM.LuaOtherRoleAttribute), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Any argument at all, including a receiver passed by colon syntax, leads to the error
            // branch.
            if (count == 0)
            {
                Client.BattleFSM.LuaOtherRoleAttribute obj = new Client.BattleFSM.LuaOtherRoleAttribute();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // As in the other callbacks, the count is appended directly to the name, so one
                // argument gives a message ending in "New1".
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaOtherRoleAttribute.New" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.BattleFSM.LuaOtherRoleAttribute));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int AddAttributeItem(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Requires the receiver plus two values: an int in slot 2 and a float in slot 3.
            if (count == 3)
            {
                Client.BattleFSM.LuaOtherRoleAttribute obj = (Client.BattleFSM.LuaOtherRoleAttribute)LuaManager.GetNetObject(L, 1);
                // The cast to int drops any fraction, so 7.8 arrives as 7.
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                // The Lua number is narrowed to float, keeping only about seven significant
                // digits.
                float arg1 = (float)LuaManager.GetNumber(L, 3);
                obj.AddAttributeItem(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaOtherRoleAttribute.AddAttributeItem" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Apply(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.BattleFSM.LuaOtherRoleAttribute obj = (Client.BattleFSM.LuaOtherRoleAttribute)LuaManager.GetNetObject(L, 1);
                // Slot 2 must hold a wrapped Client.PlayerInfo, because a different non-null .NET
                // object fails this cast with InvalidCastException.
                Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 2);
                obj.Apply(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaOtherRoleAttribute.Apply" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Reserve(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.BattleFSM.LuaOtherRoleAttribute obj = (Client.BattleFSM.LuaOtherRoleAttribute)LuaManager.GetNetObject(L, 1);
                // The cast truncates in the same way, so 10.9 reaches Reserve as 10.
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                obj.Reserve(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.LuaOtherRoleAttribute.Reserve" + count);
                return 0;
            }
        }
    }
}
