/*
 * Exposes UISpellCastListener to Lua: creation, a type lookup, subscription to its OnReceiveEvent
 * event, and the Listen, OnPassiveSkillEvent and QuitListen instance calls. Instance callbacks
 * take the listener as the first stack value, so their argument counts include it. Event handlers
 * are Lua functions wrapped in C# delegates. The delegate returned by add_OnReceiveEvent is the
 * handle Lua must keep and pass to remove_OnReceiveEvent to unsubscribe.
 */
using System;
using Lua;
using LuaInterface;
using Client.UI;
using Unique.Skill;
using Unique;

namespace Lua.AutoWrap
{
    public class UISpellCastListenerWrap
    {
        public UISpellCastListenerWrap() { }

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[] {
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("add_OnReceiveEvent", add_OnReceiveEvent),
				new LuaMethod("remove_OnReceiveEvent", remove_OnReceiveEvent),
				new LuaMethod("Listen", Listen),
				new LuaMethod("OnPassiveSkillEvent", OnPassiveSkillEvent),
				new LuaMethod("QuitListen", QuitListen),
			};
			LuaField[] fields = new LuaField[] {
			};

			LuaManager.RegisterLib(L, "Client.UI.UISpellCastListener", typeof(Client.UI.UISpellCastListener), methods, fields, typeof(System.Object));
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
			    Client.UI.UISpellCastListener obj = new Client.UI.UISpellCastListener();
				LuaManager.Push(L, obj);
				return 1;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UISpellCastListener.New" + count);
            return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
			LuaManager.Push(L, typeof(Client.UI.UISpellCastListener));
            return 1;
		}

        /// <summary>
        /// Takes the listener from slot 1 and a Lua function from slot 2, without checking the
        /// argument count. The closure forwards the event's TransformObject and int to the Lua
        /// function. A nil function yields a null delegate, which adds nothing to the event.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_OnReceiveEvent(IntPtr L)
        {
            Client.UI.UISpellCastListener self = (Client.UI.UISpellCastListener)LuaManager.GetNetObject(L, 1);
            LuaFunction arg2 = LuaManager.GetFunction(L, 2);
            Action<Unique.TransformObject, int> act = arg2 == null ? null : (Action<Unique.TransformObject, int>)((p0, p1) => { arg2.CallAction(p0, p1); });
            self.OnReceiveEvent += act;
            // The delegate is pushed back because each call creates a new closure. Unsubscribing
            // later needs this exact object, since a new wrapper around the same Lua function
            // would not compare equal.
            LuaManager.Push(L, act);
			return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_OnReceiveEvent(IntPtr L)
        {
            Client.UI.UISpellCastListener self = (Client.UI.UISpellCastListener)LuaManager.GetNetObject(L, 1);
            // Expects the delegate object returned by add_OnReceiveEvent, not a Lua function;
            // removing a delegate that is not subscribed leaves the event's handlers unchanged.
            System.Action<Unique.TransformObject, int> arg2 = (System.Action<Unique.TransformObject, int>)LuaManager.GetNetObject(L, 2);
            self.OnReceiveEvent -= arg2;
			return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Listen(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Client.UI.UISpellCastListener self = (Client.UI.UISpellCastListener)LuaManager.GetNetObject(L, 1);
                self.Listen();
				return 0;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UISpellCastListener.Listen" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnPassiveSkillEvent(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Two values are required: the listener and the PassiveSkillEvent object, which is
            // cast directly from the second stack value.
            if (count == 2)
            {
                Client.UI.UISpellCastListener self = (Client.UI.UISpellCastListener)LuaManager.GetNetObject(L, 1);
                Unique.Skill.PassiveSkillEvent arg1;
                arg1 = (Unique.Skill.PassiveSkillEvent)LuaManager.GetNetObject(L, 2);
                self.OnPassiveSkillEvent(arg1);
				return 0;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UISpellCastListener.OnPassiveSkillEvent" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int QuitListen(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Like Listen, this requires exactly the listener on the stack and returns no results
            // to Lua.
            if (count == 1)
            {
                Client.UI.UISpellCastListener self = (Client.UI.UISpellCastListener)LuaManager.GetNetObject(L, 1);
                self.QuitListen();
				return 0;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UISpellCastListener.QuitListen" + count);
            return 0;
        }

    }
}
