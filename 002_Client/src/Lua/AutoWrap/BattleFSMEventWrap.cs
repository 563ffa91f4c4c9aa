/*
 * Exposes Client.BattleFSM.BattleFSMEvent to Lua with only a constructor and a type lookup,
 * passing Unique.FSM.Event as the final type argument to RegisterLib.
 */
namespace Lua.AutoWrap
{
    using System;

    using LuaInterface;

    using Lua;

    public class BattleFSMEventWrap
    {
        public BattleFSMEventWrap() {
        }

        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod("New", New), new LuaMethod("GetClassType", GetClassType)};
            // The empty field array means this wrap exposes no properties of the class to Lua.
            LuaField[] fields = new LuaField[] {};
            LuaManager.RegisterLib(L, "Client.BattleFSM.BattleFSMEvent", typeof(Client.BattleFSM.BattleFSMEvent), methods, fields, typeof(Unique.FSM.Event));
        }

        /// <summary>
        /// Takes one number and casts it to int before calling the constructor, so a fractional
        /// value such as 3.7 would become 3; any other count raises an error, for example ending in
        /// New0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                int a;
                a = (int)LuaManager.GetNumber(L, 1);
                Client.BattleFSM.BattleFSMEvent obj = new Client.BattleFSM.BattleFSMEvent(a);
                LuaManager.Push(L, obj);
                return 1;
            }
            else {
             	LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.BattleFSMEvent.New" + count);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Client.BattleFSM.BattleFSMEvent));
            return 1;
        }
    }
}
