/*
 * Exposes Client.GameFSM.BattleEventToChildEvent to Lua with a one-argument constructor and a
 * readable and writable battleEvent field that holds a Unique.FSM.Event. RegisterLib receives
 * Client.GameFSM.FSMEvent as its final type argument, not the typeof(object) used by the
 * AttributeVariable and AutoTest wraps. The constructor and the setter both take the event from
 * the stack as a .NET object and cast it to Unique.FSM.Event.
 */
namespace Lua.AutoWrap
{
    using System;

    using LuaInterface;

    using Lua;

    public class BattleEventToChildEventWrap
    {
        public BattleEventToChildEventWrap() {
        }

        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod("New", New), new LuaMethod("GetClassType", GetClassType)};
            LuaField[] fields = new LuaField[] { new LuaField("battleEvent", get_battleEvent, set_battleEvent) };

            LuaManager.RegisterLib(L, "Client.GameFSM.BattleEventToChildEvent", typeof(Client.GameFSM.BattleEventToChildEvent), methods, fields, typeof(Client.GameFSM.FSMEvent));
        }

        /// <summary>
        /// Exactly one argument is accepted. It is fetched with GetNetObject and cast to
        /// Unique.FSM.Event, so a value of another type makes the cast throw InvalidCastException.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                Unique.FSM.Event a;
                a = (Unique.FSM.Event)LuaManager.GetNetObject(L, 1);
                Client.GameFSM.BattleEventToChildEvent obj = new Client.GameFSM.BattleEventToChildEvent(a);
                LuaManager.Push(L, obj);
                return 1;
            }
            else {
             	LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.BattleEventToChildEvent.New" + count);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Client.GameFSM.BattleEventToChildEvent));
            return 1;
        }

        /// <summary>
        /// Returns the stored event object as one value; a null instance in slot 1 raises a Lua
        /// error naming battleEvent.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_battleEvent(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index battleEvent on a nil value");
            }
            Client.GameFSM.BattleEventToChildEvent get_BattleEventToChildEvent_SelfRef = (Client.GameFSM.BattleEventToChildEvent)obj;
            LuaManager.Push(L, get_BattleEventToChildEvent_SelfRef.battleEvent);
            return 1;
        }

        /// <summary>
        /// Casts the slot-3 value the same way New does, so the field can be replaced with another
        /// event after construction.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_battleEvent(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L, "attempt to index battleEvent on a nil value");
            }
            Client.GameFSM.BattleEventToChildEvent set_BattleEventToChildEvent_SelfRef = (Client.GameFSM.BattleEventToChildEvent)obj;
            set_BattleEventToChildEvent_SelfRef.battleEvent = (Unique.FSM.Event)LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
