/*
 * Exposes Client.LuaOneTeamPetEquipInfo to Lua scripts under that full name. Register hands
 * LuaManager.RegisterLib a table of names and callbacks. Each callback checks how many values are
 * on the Lua stack, reads the receiver and any numbers from it, and forwards the call to the C#
 * object. It then pushes any result and returns how many values it pushed.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class LuaOneTeamPetEquipInfoWrap
    {
        public LuaOneTeamPetEquipInfoWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            // The strings are the names scripts call. The get and set methods take the object in
            // slot 1, so scripts call them with colon syntax, as in info:GetBagItem(3).
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("GetBagItem", GetBagItem),
                new LuaMethod("GetEquipPose", GetEquipPose),
                new LuaMethod("SetBagItem", SetBagItem),
                new LuaMethod("SetEquipPose", SetEquipPose)
            };
            // This table is empty, so Lua can reach only the methods above and none of the class's
            // fields or properties.
            LuaField[] fields = new LuaField[]
            {
            };
            LuaManager.RegisterLib(L, "Client.LuaOneTeamPetEquipInfo", typeof(Client.LuaOneTeamPetEquipInfo), methods, fields, typeof(object));
        }

        /// <summary>
        /// MonoPInvokeCallback marks the method so that native Lua code can call back into it when
        /// the runtime compiles ahead of time. Every callback here carries it for that reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // lua_gettop gives the number of values passed to this call.
            int count = LuaDLL.lua_gettop(L);

            // Only a bare call with no arguments builds an object. Calling New with colon syntax
            // passes the receiver as an argument, which makes the count 1 and takes the error
            // branch.
            if (count == 0)
            {
                Client.LuaOneTeamPetEquipInfo obj = new Client.LuaOneTeamPetEquipInfo();
                LuaManager.Push(L, obj);
                // Returning 1 tells Lua that one value, the new object, is the result.
                return 1;
            }
            else
            {
                // The count is appended straight after the method name, so two arguments give a
                // message ending in "New2".
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaOneTeamPetEquipInfo.New" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Ignores any arguments and always pushes the System.Type of the class as its one
            // result.
            LuaManager.Push(L, typeof(Client.LuaOneTeamPetEquipInfo));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetBagItem(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Slot 1 holds the receiver and slot 2 the index, so exactly two values are required.
            if (count == 2)
            {
                Client.LuaOneTeamPetEquipInfo obj = (Client.LuaOneTeamPetEquipInfo)LuaManager.GetNetObject(L, 1);
                // The cast to int drops any fraction, so an index of 2.7 reaches GetBagItem as 2.
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int o = obj.GetBagItem(arg0);
                // The int result goes back to Lua as a number.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaOneTeamPetEquipInfo.GetBagItem" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetEquipPose(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                // Uses the same slots and the same truncation of the index as GetBagItem.
                Client.LuaOneTeamPetEquipInfo obj = (Client.LuaOneTeamPetEquipInfo)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int o = obj.GetEquipPose(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaOneTeamPetEquipInfo.GetEquipPose" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetBagItem(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Requires three values: the receiver, then two numbers that are passed on in order as
            // the two int parameters.
            if (count == 3)
            {
                Client.LuaOneTeamPetEquipInfo obj = (Client.LuaOneTeamPetEquipInfo)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int arg1 = (int)LuaManager.GetNumber(L, 3);
                obj.SetBagItem(arg0, arg1);
                // Nothing is pushed, so the Lua call yields no values.
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaOneTeamPetEquipInfo.SetBagItem" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetEquipPose(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.LuaOneTeamPetEquipInfo obj = (Client.LuaOneTeamPetEquipInfo)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                int arg1 = (int)LuaManager.GetNumber(L, 3);
                obj.SetEquipPose(arg0, arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaOneTeamPetEquipInfo.SetEquipPose" + count);
                return 0;
            }
        }
    }
}
