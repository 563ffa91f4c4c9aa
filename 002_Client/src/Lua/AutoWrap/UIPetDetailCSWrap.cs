/*
 * Exposes the static members of Client.UIPetDetailCS to Lua as the library "Client.UIPetDetailCS".
 * Register builds a table of name and callback pairs and passes it, with no fields, to
 * LuaManager.RegisterLib. Each callback counts its arguments with lua_gettop and checks that count
 * against the arity of the C# method it forwards to. It then reads any boolean argument, calls the
 * method and pushes one result back. A wrong count raises a Lua error whose message ends with the
 * count received, and New always raises one, so Lua never gets an instance of this type.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{
    public class UIPetDetailCSWrap
    {
        /// <summary>
        /// Register is static and never creates an instance, so nothing there depends on this
        /// constructor running.
        /// </summary>
        public UIPetDetailCSWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
		
        /// <summary>
        /// 注册Lua Api
        /// </summary>
        /// <param name="L"></param>
        public static void Register(IntPtr L)
        {
            
			// The keys 157220 and 157230 for New and GetClassType are the same keys the
			// UIPetManager wrapper uses, so both libraries expose these two callbacks under the
			// same names.
			LuaMethod[] methods = new LuaMethod[]
			{
			        new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaCSFunction(New)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaCSFunction(GetClassType)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134970), new LuaCSFunction(CouldOpenUpGradeResult)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(135018), new LuaCSFunction(CouldOpenUpStarResult)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(843626), new LuaCSFunction(IsUIPetInfoUpGradeVisible)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(843680), new LuaCSFunction(IsUIPetInfoUpLevelVisible)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134936), new LuaCSFunction(PlayPetUpEffect)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134434), new LuaCSFunction(SwitchUIPetInfoBrief)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134478), new LuaCSFunction(SwitchUIPetInfoDetail)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134786), new LuaCSFunction(SwitchUIPetInfoMutate)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134524), new LuaCSFunction(SwitchUIPetInfoReborn)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134570), new LuaCSFunction(SwitchUIPetInfoUpGrade)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134618), new LuaCSFunction(SwitchUIPetInfoUpGradeOneKey)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134678), new LuaCSFunction(SwitchUIPetInfoUpGradeResult)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134738), new LuaCSFunction(SwitchUIPetInfoUpLevel)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134832), new LuaCSFunction(SwitchUIPetInfoUpStar)),
					new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(134878), new LuaCSFunction(SwitchUIPetInfoUpStarResult)),
			};

			// No properties or fields are exposed, so an empty array is passed rather than leaving
			// the argument out.
			LuaField[] fields = new LuaField[0];
			// The string is the path Lua code uses to reach the library, and the first Type ties
			// the callbacks to Client.UIPetDetailCS.
			LuaManager.RegisterLib(L, "Client.UIPetDetailCS", typeof(Client.UIPetDetailCS), methods, fields, typeof(object));
        }
	
        /// <summary>
        /// The attribute marks the static method as a native-callable LuaCSFunction, which
        /// ahead-of-time Mono and IL2CPP builds need before a managed method can be handed to the
        /// Lua C library as a callback.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // This runs whatever arguments are passed, so every Lua attempt to construct this type
            // fails.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(843734));
            return 0;
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object itself and returns 1 so Lua receives exactly that one
            // value.
            LuaManager.Push(L, typeof(Client.UIPetDetailCS));
            return 1;
        }
		
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int CouldOpenUpGradeResult(IntPtr L)
        {
            // At entry the callback's stack holds only its arguments, so the top index equals the
            // number of arguments Lua passed.
            int count = LuaDLL.lua_gettop(L);

            // The C# method is static and takes no arguments, so only a dot call with nothing
            // passed matches. A colon call such as lib:CouldOpenUpGradeResult() passes the table
            // as self, which makes count 1 and takes the error branch.
            if (count == 0)
            {
                int result = Client.UIPetDetailCS.CouldOpenUpGradeResult();
                // The int becomes a Lua number, which holds every int value exactly.
                LuaDLL.lua_pushnumber(L, result);
                // The return value tells Lua how many results were pushed, here the single number.
                return 1;
            }
            else
            {
                // The looked-up message is joined with the count, so a call with two arguments
                // yields that text followed by 2.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(843864) + count);
            }

            // Zero tells Lua no results were pushed on this path.
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int CouldOpenUpStarResult(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // Same zero-argument rule as above; the int returned by CouldOpenUpStarResult is
                // pushed as a number.
                int result = Client.UIPetDetailCS.CouldOpenUpStarResult();
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(844014) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int IsUIPetInfoUpGradeVisible(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // This check returns a bool, so it is pushed as a Lua boolean rather than a
                // number.
                bool result = Client.UIPetDetailCS.IsUIPetInfoUpGradeVisible();
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(844162) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int IsUIPetInfoUpLevelVisible(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // Same as the check above but for the level panel; a Lua boolean comes back.
                bool result = Client.UIPetDetailCS.IsUIPetInfoUpLevelVisible();
                LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(844318) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int PlayPetUpEffect(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // Takes no arguments and pushes the int that PlayPetUpEffect returns.
                int result = Client.UIPetDetailCS.PlayPetUpEffect();
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(844474) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoBrief(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Exactly one argument, the switch flag, is accepted; Lua stack indices start at 1, so
            // it is read from index 1.
            if (count == 1)
            {
                // How a non-boolean Lua value converts is decided by LuaManager.GetBoolean.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                // The int the C# method returns is passed straight back to Lua as a number.
                int result = Client.UIPetDetailCS.SwitchUIPetInfoBrief(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(844610) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoDetail(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // Same one-flag pattern as SwitchUIPetInfoBrief, forwarding to
                // SwitchUIPetInfoDetail.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                int result = Client.UIPetDetailCS.SwitchUIPetInfoDetail(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(844756) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoMutate(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // One flag in, one number out, forwarding to SwitchUIPetInfoMutate.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                int result = Client.UIPetDetailCS.SwitchUIPetInfoMutate(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(844904) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoReborn(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // One flag in, one number out, forwarding to SwitchUIPetInfoReborn.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                int result = Client.UIPetDetailCS.SwitchUIPetInfoReborn(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(845052) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoUpGrade(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // One flag in, one number out, forwarding to SwitchUIPetInfoUpGrade.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                int result = Client.UIPetDetailCS.SwitchUIPetInfoUpGrade(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(845200) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoUpGradeOneKey(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // One flag in, one number out, forwarding to SwitchUIPetInfoUpGradeOneKey.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                int result = Client.UIPetDetailCS.SwitchUIPetInfoUpGradeOneKey(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(845350) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoUpGradeResult(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // One flag in, one number out, forwarding to SwitchUIPetInfoUpGradeResult.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                int result = Client.UIPetDetailCS.SwitchUIPetInfoUpGradeResult(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(845512) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoUpLevel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // One flag in, one number out, forwarding to SwitchUIPetInfoUpLevel.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                int result = Client.UIPetDetailCS.SwitchUIPetInfoUpLevel(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(845674) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoUpStar(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // One flag in, one number out, forwarding to SwitchUIPetInfoUpStar.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                int result = Client.UIPetDetailCS.SwitchUIPetInfoUpStar(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(845824) + count);
            }

            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SwitchUIPetInfoUpStarResult(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // One flag in, one number out, forwarding to SwitchUIPetInfoUpStarResult.
                bool arg0 = LuaManager.GetBoolean(L, 1);
                int result = Client.UIPetDetailCS.SwitchUIPetInfoUpStarResult(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else
            {
                // As in every callback here, the error text ends with the argument count, so
                // passing no flag reports 0.
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(845972) + count);
            }

            return 0;
        }
	}
}
