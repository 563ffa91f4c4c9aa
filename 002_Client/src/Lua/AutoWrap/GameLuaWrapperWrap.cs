/*
 * Exposes static members of Client.GameLuaWrapper to Lua scripts. Register builds one table of
 * method callbacks and one of getter/setter callbacks, then hands both to LuaManager.RegisterLib
 * under the name "Client.GameLuaWrapper". Each method callback first counts the arguments Lua
 * passed with lua_gettop. If the count matches, it reads the arguments by stack slot, converts
 * them and calls the static member. Otherwise it raises a Lua error. Each callback's return value
 * is the number of results it pushed onto the Lua stack.
 */
namespace Lua.AutoWrap
{
	using System;
	using Client;
	using MonoPInvokeCallbackAttribute = LuaInterface.MonoPInvokeCallbackAttribute;
    /// <summary>
    /// Holds no state of its own; every callback is static and reaches the game only through the
    /// static members of Client.GameLuaWrapper.
    /// </summary>
    public class GameLuaWrapperWrap
    {
        public GameLuaWrapperWrap () { }
        public static void Register (System.IntPtr L) {
            // The string in each entry is the key Lua code uses, and the delegate is the callback
            // below it. New and GetClassType are helper entries that do not forward to any member
            // of Client.GameLuaWrapper.
            Lua.LuaMethod[] array = new Lua.LuaMethod [] { new Lua.LuaMethod ("New", New), new Lua.LuaMethod ("GetClassType", GetClassType), new Lua.LuaMethod ("ChangeGfxSetting", ChangeGfxSetting), new Lua.LuaMethod ("CheckDisableTLAnimation", CheckDisableTLAnimation), new Lua.LuaMethod ("DoEnterArena", DoEnterArena), new Lua.LuaMethod ("DoEnterGuildRob", DoEnterGuildRob), new Lua.LuaMethod ("DoEnterGuildWarBattle", DoEnterGuildWarBattle), new Lua.LuaMethod ("DoEnterLadder", DoEnterLadder), new Lua.LuaMethod ("RequestAppStoreRate", RequestAppStoreRate), new Lua.LuaMethod ("SetClientStageTemplateNull", SetClientStageTemplateNull), new Lua.LuaMethod ("SwitchToAccountLogin", SwitchToAccountLogin), new Lua.LuaMethod ("SwitchToRoleSelect", SwitchToRoleSelect) };
            // GfxLevel and Platform are registered with a null setter, so Lua can read them but
            // has no callback for assigning them. The other nine fields each pair a getter with a
            // setter.
            Lua.LuaField[] fields = new Lua.LuaField [] { new Lua.LuaField ("MuteBackgroundMusic", get_MuteBackgroundMusic, set_MuteBackgroundMusic), new Lua.LuaField ("MuteSfx", get_MuteSfx, set_MuteSfx), new Lua.LuaField ("HideElsePlayer", get_HideElsePlayer, set_HideElsePlayer), new Lua.LuaField ("DisableChangeEquipmentTip", get_DisableChangeEquipmentTip, set_DisableChangeEquipmentTip), new Lua.LuaField ("EnableChatWorldChannelBubble", get_EnableChatWorldChannelBubble, set_EnableChatWorldChannelBubble), new Lua.LuaField ("DisableChatGuildChannelBubble", get_DisableChatGuildChannelBubble, set_DisableChatGuildChannelBubble), new Lua.LuaField ("AutoPlayChatSpeech", get_AutoPlayChatSpeech, set_AutoPlayChatSpeech), new Lua.LuaField ("ForceFeedback", get_ForceFeedback, set_ForceFeedback), new Lua.LuaField ("GfxLevel", get_GfxLevel, null), new Lua.LuaField ("Platform", get_Platform, null), new Lua.LuaField ("IsInPaying", get_IsInPaying, set_IsInPaying) };
            // Registration ties the Lua name to the CLR type and passes typeof(object) as the
            // final argument. Register must run with a live state pointer before any script uses
            // these names.
            Lua.LuaManager.RegisterLib (L, "Client.GameLuaWrapper", typeof (Client.GameLuaWrapper), array, fields, typeof (object));
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New (System.IntPtr L) {
            // Lua scripts cannot create instances of this type; calling New only raises this
            // error.
            LuaInterface.LuaDLL.luaL_error (L, "No constructor for Client.GameLuaWrapper class!");
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType (System.IntPtr L) {
            // Pushes the System.Type object itself, which is one result, hence the return of 1.
            Lua.LuaManager.Push (L, typeof (Client.GameLuaWrapper));
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ChangeGfxSetting (System.IntPtr L) {
            // lua_gettop gives the number of values on the stack, which here is the number of
            // arguments. A call with one argument passes the check below; zero or two arguments
            // fall through to the error.
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 1) {
                HWLevel gfxLevel;
                // Lua numbers arrive as floating point, and the int cast truncates toward zero, so
                // 2.7 becomes 2 and -0.5 becomes 0. The enum cast accepts any integer, including
                // one with no named HWLevel member.
                gfxLevel = (HWLevel) (int)Lua.LuaManager.GetNumber (L, 1);
                Client.GameLuaWrapper.ChangeGfxSetting (gfxLevel);
                return 0;
            }
            // The count is appended with no separator, so a call with two arguments reports
            // "...ChangeGfxSetting2".
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.ChangeGfxSetting" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int CheckDisableTLAnimation (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 0) {
                // Accepts only zero arguments; even one extra value, such as a stray nil, makes
                // the count 1 and raises the error instead.
                Client.GameLuaWrapper.CheckDisableTLAnimation ();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.CheckDisableTLAnimation" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int DoEnterArena (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 1) {
                System.Boolean resetToValidPosFlag;
                // Slot 1 is the first argument; its conversion to bool is left to
                // LuaManager.GetBoolean.
                resetToValidPosFlag = Lua.LuaManager.GetBoolean (L, 1);
                Client.GameLuaWrapper.DoEnterArena (resetToValidPosFlag);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.DoEnterArena" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int DoEnterGuildRob (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 0) {
                // Takes no arguments and pushes nothing back, so the Lua caller receives no return
                // values.
                Client.GameLuaWrapper.DoEnterGuildRob ();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.DoEnterGuildRob" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int DoEnterGuildWarBattle (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 0) {
                // The same zero-argument pattern used by DoEnterGuildRob applies here: exactly
                // zero arguments or an error.
                Client.GameLuaWrapper.DoEnterGuildWarBattle ();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.DoEnterGuildWarBattle" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int DoEnterLadder (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 0) {
                Client.GameLuaWrapper.DoEnterLadder ();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.DoEnterLadder" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int RequestAppStoreRate (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 1) {
                System.String platformUrl;
                // The string from slot 1 is forwarded as-is; GetString performs the conversion,
                // and this code adds no check on its content.
                platformUrl = Lua.LuaManager.GetString (L, 1);
                Client.GameLuaWrapper.RequestAppStoreRate (platformUrl);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.RequestAppStoreRate" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetClientStageTemplateNull (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 0) {
                // Forwards with no arguments and returns 0 results, so Lua sees only whatever side
                // effects the static call has.
                Client.GameLuaWrapper.SetClientStageTemplateNull ();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.SetClientStageTemplateNull" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SwitchToAccountLogin (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 0) {
                // SwitchToAccountLogin and SwitchToRoleSelect below both accept exactly zero
                // arguments.
                Client.GameLuaWrapper.SwitchToAccountLogin ();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.SwitchToAccountLogin" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SwitchToRoleSelect (System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop (L);
            if (count == 0) {
                Client.GameLuaWrapper.SwitchToRoleSelect ();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error (L, "invalid arguments to method: Client.GameLuaWrapper.SwitchToRoleSelect" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MuteBackgroundMusic (System.IntPtr L) {
            // A getter takes no arguments from the stack and pushes the current static value as
            // its single result.
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.MuteBackgroundMusic);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_MuteBackgroundMusic (System.IntPtr L) {
            // A setter reads the assigned value from stack slot 3 and never reads slots 1 or 2.
            // The value is therefore expected as the third stack entry, not the first.
            Client.GameLuaWrapper.MuteBackgroundMusic = Lua.LuaManager.GetBoolean (L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MuteSfx (System.IntPtr L) {
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.MuteSfx);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_MuteSfx (System.IntPtr L) {
            // Uses the same slot-3 rule as the other setters. No count check is made before
            // reading, unlike the method callbacks.
            Client.GameLuaWrapper.MuteSfx = Lua.LuaManager.GetBoolean (L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_HideElsePlayer (System.IntPtr L) {
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.HideElsePlayer);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_HideElsePlayer (System.IntPtr L) {
            Client.GameLuaWrapper.HideElsePlayer = Lua.LuaManager.GetBoolean (L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_DisableChangeEquipmentTip (System.IntPtr L) {
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.DisableChangeEquipmentTip);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_DisableChangeEquipmentTip (System.IntPtr L) {
            Client.GameLuaWrapper.DisableChangeEquipmentTip = Lua.LuaManager.GetBoolean (L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_EnableChatWorldChannelBubble (System.IntPtr L) {
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.EnableChatWorldChannelBubble);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_EnableChatWorldChannelBubble (System.IntPtr L) {
            Client.GameLuaWrapper.EnableChatWorldChannelBubble = Lua.LuaManager.GetBoolean (L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_DisableChatGuildChannelBubble (System.IntPtr L) {
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.DisableChatGuildChannelBubble);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_DisableChatGuildChannelBubble (System.IntPtr L) {
            // The value goes through GetBoolean before assignment, so whatever Lua passes ends up
            // as a C# bool.
            Client.GameLuaWrapper.DisableChatGuildChannelBubble = Lua.LuaManager.GetBoolean (L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AutoPlayChatSpeech (System.IntPtr L) {
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.AutoPlayChatSpeech);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_AutoPlayChatSpeech (System.IntPtr L) {
            Client.GameLuaWrapper.AutoPlayChatSpeech = Lua.LuaManager.GetBoolean (L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_ForceFeedback (System.IntPtr L) {
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.ForceFeedback);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_ForceFeedback (System.IntPtr L) {
            Client.GameLuaWrapper.ForceFeedback = Lua.LuaManager.GetBoolean (L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_GfxLevel (System.IntPtr L) {
            // The enum is pushed as its int value, matching the integer form that ChangeGfxSetting
            // reads back from Lua.
            Lua.LuaManager.Push (L, (int) Client.GameLuaWrapper.GfxLevel);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Platform (System.IntPtr L) {
            // Read-only from Lua: this getter has no setter partner in the field table.
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.Platform);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_IsInPaying (System.IntPtr L) {
            Lua.LuaManager.Push (L, Client.GameLuaWrapper.IsInPaying);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_IsInPaying (System.IntPtr L) {
            // Like every other setter here, this returns 0 because nothing is pushed back to Lua.
            Client.GameLuaWrapper.IsInPaying = Lua.LuaManager.GetBoolean (L, 3);
            return 0;
        }
    }
}
