/*
 * Exposes the static members of Client.UIPetConstellationCS to Lua scripts through the LuaManager
 * binding layer. Register builds a table of C# callbacks and two property accessors, then hands
 * them to LuaManager.RegisterLib under the name "Client.UIPetConstellationCS". After that, each
 * Lua call lands in one of the static callbacks below. Every callback reads its arguments by
 * position from the Lua stack, checks the argument count first, forwards the call to the matching
 * static member and pushes at most one result back. The event pair follows one rule: the delegate
 * pushed by the add callback is the handle Lua must later pass to the remove callback.
 */
namespace Lua.AutoWrap {
    using System;
    using Lua;
    using LuaInterface;

    /// <summary>
    /// Holds no state of its own; every callback is static and works only on the Lua state pointer
    /// it receives and on static members of Client.UIPetConstellationCS.
    /// </summary>
    public class UIPetConstellationCSWrap {
        /// <summary>
        /// Must run against a Lua state before any script can call these members; the two arrays
        /// pair each Lua-visible name string with the callback that serves it.
        /// </summary>
        static public void Register(IntPtr L) {
            // Each entry's name comes from the lookup call beside it, so the name Lua sees is not
            // spelled out here; adding a member needs both an entry in this array and its
            // callback.
            LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(840678), add_OnSetExchangeMode),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(840724), remove_OnSetExchangeMode),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128936), CouldOpenUpgradeMainStarResult),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(129000), CouldOpenUpgradeViceStarResult),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(129064), SetExchangeMode),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128104), SwitchUIPetConstellationGraph),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128166), SwitchUIPetConstellationGraphDetail),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128240), SwitchUIPetConstellationMainStar),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128308), SwitchUIPetConstellationMainStarPreview),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128390), SwitchUIPetConstellationMainStarResult),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128784), SwitchUIPetConstellationPeerSkill),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128854), SwitchUIPetConstellationPeerSkillUnlock),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128470), SwitchUIPetConstellationViceStar),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128700), SwitchUIPetConstellationViceStarExchange),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128538), SwitchUIPetConstellationViceStarPreview),
			new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(128620), SwitchUIPetConstellationViceStarResult),
		};

            // Each LuaField pairs a getter with a setter, so Lua can both read and assign the two
            // static integer properties.
            LuaField[] fields = new LuaField[] {
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(840776), get_ExchangeMainStarPetCareer, set_ExchangeMainStarPetCareer),
			new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(840830), get_ExchangeViceStarPosition, set_ExchangeViceStarPosition),
		};

            // The last argument, typeof(object), is passed as the base type for the registered
            // library.
            LuaManager.RegisterLib(L, "Client.UIPetConstellationCS", typeof(global::Client.UIPetConstellationCS), regs, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // lua_gettop returns the number of values on the stack for this call, which is the
            // number of arguments Lua passed.
            int count = LuaDLL.lua_gettop(L);

            // Only the no-argument form is accepted; a call such as New(5) takes the error branch
            // with count 1.
            if (count == 0) {
                global::Client.UIPetConstellationCS obj = new global::Client.UIPetConstellationCS();
                LuaManager.Push(L, obj);
                // Returning 1 tells Lua that one result, the new object, is on the stack.
                return 1;
            }
            else {
                // The error text is the looked-up message followed by the argument count, so a
                // call with two arguments ends with that message plus "2".
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(840882) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            // Pushes the System.Type object itself rather than an instance, so Lua gets a handle
            // to the class.
            LuaManager.Push(L, typeof(global::Client.UIPetConstellationCS));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_OnSetExchangeMode(IntPtr L) {
            System.Action<System.Boolean> a;
            // Reads the Lua function passed as the first argument; if no function is there, this
            // yields null and leads to a null delegate below.
            LuaFunction arg1 = LuaManager.GetFunction(L, 1);
            // Wraps the Lua function in a closure so that the C# event, which expects
            // Action<bool>, can call into Lua with the boolean it raises. Each call to this
            // callback builds a new closure, even when Lua passes the same function again.
            a = arg1 == null ? null : (System.Action<System.Boolean>)((p0) => {
                arg1.CallAction(p0);
            }
);
            // Adding a null delegate to an event leaves its handler list unchanged.
            global::Client.UIPetConstellationCS.OnSetExchangeMode += a;
            // The exact delegate instance is returned to Lua because removal matches by delegate
            // equality. A second closure over the same Lua function is a different object and
            // would not remove this one.
            LuaManager.Push(L, a);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_OnSetExchangeMode(IntPtr L) {
            // Expects the object that add_OnSetExchangeMode returned; a value of any other type
            // makes this cast throw InvalidCastException.
            System.Action<System.Boolean> a = (System.Action<System.Boolean>)LuaManager.GetNetObject(L, 1);
            // Removing a delegate that was never added, or was already removed, leaves the event
            // as it was.
            global::Client.UIPetConstellationCS.OnSetExchangeMode -= a;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CouldOpenUpgradeMainStarResult(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0) {
                // The static member returns an int, which lua_pushnumber hands to Lua as a number
                // value.
                int o = global::Client.UIPetConstellationCS.CouldOpenUpgradeMainStarResult();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(841008) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CouldOpenUpgradeViceStarResult(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0) {
                int o = global::Client.UIPetConstellationCS.CouldOpenUpgradeViceStarResult();
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(841188) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetExchangeMode(IntPtr L) {
            // Exactly one argument is required: SetExchangeMode(true) passes, while
            // SetExchangeMode() or SetExchangeMode(true, 1) fail with count 0 or 2.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                // Stack index 1 holds the first Lua argument, so arg0 maps to the first parameter
                // of the static method.
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                int o = global::Client.UIPetConstellationCS.SetExchangeMode(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(841368) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationGraph(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationGraph(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(841518) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationGraphDetail(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationGraphDetail(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(841696) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationMainStar(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Takes a boolean followed by one integer. The required count differs from callback to
            // callback, ranging from one to five, and each count matches the parameter list of the
            // static method it calls.
            if (count == 2) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                // If GetNumber yields a fractional number, the cast truncates toward zero: 3.9
                // forwards 3 and -3.9 forwards -3.
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationMainStar(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(841886) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationMainStarPreview(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationMainStarPreview(arg0, arg1);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(842070) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationMainStarResult(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationMainStarResult(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(842268) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationPeerSkill(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Four arguments: the boolean at index 1, then three integers taken in stack order
            // from indexes 2 to 4 as arg1 to arg3.
            if (count == 4) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
                System.Int32 arg3 = (System.Int32)LuaManager.GetNumber(L, 4);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationPeerSkill(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(842464) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationPeerSkillUnlock(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Same argument shape as the peer skill callback above, one boolean and three
            // integers; any other count is an error.
            if (count == 4) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
                System.Int32 arg3 = (System.Int32)LuaManager.GetNumber(L, 4);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationPeerSkillUnlock(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(842650) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationViceStar(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Three arguments, a boolean and two integers; a call with only the boolean and one
            // integer gives count 2 and takes the error branch.
            if (count == 3) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationViceStar(arg0, arg1, arg2);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(842848) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationViceStarExchange(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Five arguments, the largest count in this class: a boolean, then four integers in
            // stack order.
            if (count == 5) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
                System.Int32 arg3 = (System.Int32)LuaManager.GetNumber(L, 4);
                System.Int32 arg4 = (System.Int32)LuaManager.GetNumber(L, 5);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationViceStarExchange(arg0, arg1, arg2, arg3, arg4);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(843032) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationViceStarPreview(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Has the same argument shape as SwitchUIPetConstellationViceStar but forwards to the
            // preview member instead.
            if (count == 3) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 3);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationViceStarPreview(arg0, arg1, arg2);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(843232) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SwitchUIPetConstellationViceStarResult(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Like the main star result callback, this takes only the boolean.
            if (count == 1) {
                System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
                int o = global::Client.UIPetConstellationCS.SwitchUIPetConstellationViceStarResult(arg0);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(843430) + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ExchangeMainStarPetCareer(IntPtr L) {
            // Getters have no count check and always push one value, the current static property.
            LuaManager.Push(L, global::Client.UIPetConstellationCS.ExchangeMainStarPetCareer);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ExchangeMainStarPetCareer(IntPtr L) {
            // The assigned value is read from stack slot 3, and slots 1 and 2 are not read. No
            // result is pushed, so Lua gets nothing back from an assignment.
            global::Client.UIPetConstellationCS.ExchangeMainStarPetCareer = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ExchangeViceStarPosition(IntPtr L) {
            LuaManager.Push(L, global::Client.UIPetConstellationCS.ExchangeViceStarPosition);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ExchangeViceStarPosition(IntPtr L) {
            // Works like the career setter: the value comes from slot 3 and is cast to Int32, with
            // no count check and no result pushed.
            global::Client.UIPetConstellationCS.ExchangeViceStarPosition = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
