/*
 * Exposes the static message-box API to Lua. Each private static function reads its arguments from
 * the Lua stack and checks how many there are, and for Show also their types. It then calls the
 * matching Client.UI.MessageBox member and returns the number of values it pushed back to Lua.
 * Register gathers these functions and the Signature field getter and hands them to
 * LuaManager.RegisterLib under the name Client.UI.MessageBox, so it must run on a Lua state before
 * Lua code can call any of them. The wrapper keeps no state of its own.
 */
using System;
using LuaInterface;
using Lua;
using UnityEngine;
using Client;
using Client.UI;

namespace Lua.AutoWrap
{
    public class MessageBoxWrap
    {
        /// <summary>
        /// Lua-side constructor. It works only when called with no arguments, pushes one new
        /// MessageBox instance and returns 1 so that Lua receives it as the single result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // lua_gettop gives the number of values on the stack, which on entry is the number of
            // arguments Lua passed.
            int count = (LuaDLL.lua_gettop(L));
            if (count == 0)
            {
                Client.UI.MessageBox gen_ret = new Client.UI.MessageBox();
                LuaManager.Push(L, gen_ret);
                return 1;
            }
            // Any other argument count raises a Lua error naming the method and the count: for
            // example, New(5) reports cnt:1. The return 0 after it pushes no result.
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageBox.New, cnt:" + count);
            return 0;
        }

        /// <summary>
        /// Pushes the System.Type of MessageBox. The argument count is never read, so any arguments
        /// passed are ignored.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.UI.MessageBox));
            return 1;
        }

        /// <summary>
        /// Close, ResetButtonAudioName and ResetButtonRisk share one pattern: they accept exactly
        /// zero arguments, forward to the static member and return 0 because nothing is pushed.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Close(System.IntPtr L)
        {
            int gen_param_count = (LuaDLL.lua_gettop(L));
            if (gen_param_count == 0)
            {
                Client.UI.MessageBox.Close();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageBox.Close, cnt:" + gen_param_count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsVisible(System.IntPtr L)
        {
            int gen_param_count = (LuaDLL.lua_gettop(L));
            if (gen_param_count == 0)
            {
                // The static result is pushed as a Lua boolean, so Lua gets a plain true or false,
                // and the function returns 1.
                bool o = Client.UI.MessageBox.IsVisible();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageBox.IsVisible, cnt:" + gen_param_count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ResetButtonAudioName(System.IntPtr L)
        {
            int gen_param_count = (LuaDLL.lua_gettop(L));
            if (gen_param_count == 0)
            {
                Client.UI.MessageBox.ResetButtonAudioName();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageBox.ResetButtonAudioName, cnt:" + gen_param_count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ResetButtonRisk(System.IntPtr L)
        {
            int gen_param_count = (LuaDLL.lua_gettop(L));
            if (gen_param_count == 0)
            {
                Client.UI.MessageBox.ResetButtonRisk();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageBox.ResetButtonRisk, cnt:" + gen_param_count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetButtonAudioName(System.IntPtr L)
        {
            int gen_param_count = (LuaDLL.lua_gettop(L));
            if (gen_param_count == 2)
            {
                // The Lua number is cast to int and then to the enum, with no range check here, so
                // a number with no matching enum member still reaches MessageBox as that raw
                // integer.
                Client.UI.UIMessageBoxButton gen_param_button = (Client.UI.UIMessageBoxButton)(int)LuaManager.GetNumber(L, 1);
                string gen_param_audioName = LuaManager.GetString(L, 2);
                Client.UI.MessageBox.SetButtonAudioName(gen_param_button, gen_param_audioName);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageBox.SetButtonAudioName, cnt:" + gen_param_count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetButtonRisk(System.IntPtr L)
        {
            int gen_param_count = (LuaDLL.lua_gettop(L));
            if (gen_param_count == 2)
            {
                // Both arguments are numeric enum values: button first, risk second. Swapping
                // their order in Lua would not be caught by this wrapper.
                Client.UI.UIMessageBoxButton gen_param_button = (Client.UI.UIMessageBoxButton)(int)LuaManager.GetNumber(L, 1);
                Client.UI.UIMessageBoxButtonRisk gen_param_risk = (Client.UI.UIMessageBoxButtonRisk)(int)LuaManager.GetNumber(L, 2);
                Client.UI.MessageBox.SetButtonRisk(gen_param_button, gen_param_risk);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageBox.SetButtonRisk, cnt:" + gen_param_count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetMessageBoxButtonColor(System.IntPtr L)
        {
            int gen_param_count = (LuaDLL.lua_gettop(L));
            if (gen_param_count == 2)
            {
                Client.UI.UIMessageBoxButton gen_param_button = (Client.UI.UIMessageBoxButton)(int)LuaManager.GetNumber(L, 1);
                // Follows the same cast pattern as SetButtonRisk, with the second number read as a
                // UIMessageBoxButtonColor.
                Client.UI.UIMessageBoxButtonColor gen_param_buttonColor = (Client.UI.UIMessageBoxButtonColor)(int)LuaManager.GetNumber(L, 2);
                Client.UI.MessageBox.SetMessageBoxButtonColor(gen_param_button, gen_param_buttonColor);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageBox.SetMessageBoxButtonColor, cnt:" + gen_param_count);
            return 0;
        }

        /// <summary>
        /// Resolves Show's overloads by argument count first. Where two overloads share a count, it
        /// chooses by the Lua types that CheckTypes confirms. The type-checked branches must come
        /// before the untyped fallback of the same count, or every call with that count would take
        /// the fallback path.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Show(System.IntPtr L)
        {
            int gen_param_count = (LuaDLL.lua_gettop(L));
            if (gen_param_count == 3)
            {
                string gen_param_title = LuaManager.GetString(L, 1);
                string gen_param_desc = LuaManager.GetString(L, 2);
                string gen_param_audioName = LuaManager.GetString(L, 3);
                // Three strings select the shortest overload, with null passed for the callback
                // and signature slots.
                Client.UI.MessageBox.Show(gen_param_title, gen_param_desc, gen_param_audioName, null, null);
                return 0;
            }
            else if (gen_param_count == 4 && LuaManager.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string), typeof(string)))
            {
                // Reached when all four arguments are strings. The fourth is treated as the OK
                // button text, and no callback is passed.
                string gen_param_title = LuaManager.GetString(L, 1);
                string gen_param_desc = LuaManager.GetString(L, 2);
                string gen_param_audioName = LuaManager.GetString(L, 3);
                string gen_param_okButtonText = LuaManager.GetString(L, 4);
                Client.UI.MessageBox.Show(gen_param_title, gen_param_desc, gen_param_audioName, gen_param_okButtonText, null, null);
                return 0;
            }
            else if (gen_param_count == 4)
            {
                // Fallback for four arguments whose fourth is not a string, so it is read as a Lua
                // function: for example, Show("t","d","a",function(r) end) lands here.
                string gen_param_title = LuaManager.GetString(L, 1);
                string gen_param_desc = LuaManager.GetString(L, 2);
                string gen_param_audioName = LuaManager.GetString(L, 3);
                LuaFunction gen_param_callback = LuaManager.GetFunction(L, 4);
                // If GetFunction yields null, Show gets a null delegate. Otherwise a lambda
                // forwards its single argument to the Lua function through CallAction.
                Client.UI.MessageBox.Show(gen_param_title, gen_param_desc, gen_param_audioName, gen_param_callback == null ? null : (p0) => { gen_param_callback.CallAction(p0); }, null);
                return 0;
            }
            else if (gen_param_count == 5 && LuaManager.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool)))
            {
                // Five arguments whose fifth is a bool select the overload taking okButtonText and
                // showCloseButton, with no callback.
                string gen_param_title = LuaManager.GetString(L, 1);
                string gen_param_desc = LuaManager.GetString(L, 2);
                string gen_param_audioName = LuaManager.GetString(L, 3);
                string gen_param_okButtonText = LuaManager.GetString(L, 4);
                bool gen_param_showCloseButton = LuaManager.GetBoolean(L, 5);
                Client.UI.MessageBox.Show(gen_param_title, gen_param_desc, gen_param_audioName, gen_param_okButtonText, gen_param_showCloseButton, null, null);
                return 0;
            }
            else if (gen_param_count == 5 && LuaManager.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string), typeof(string), typeof(LuaInterface.LuaFunction)))
            {
                // Five arguments ending in a function mean okButtonText plus a callback, with
                // signature left null.
                string gen_param_title = LuaManager.GetString(L, 1);
                string gen_param_desc = LuaManager.GetString(L, 2);
                string gen_param_audioName = LuaManager.GetString(L, 3);
                string gen_param_okButtonText = LuaManager.GetString(L, 4);
                LuaFunction gen_param_callback = LuaManager.GetFunction(L, 5);
                Client.UI.MessageBox.Show(gen_param_title, gen_param_desc, gen_param_audioName, gen_param_okButtonText, gen_param_callback == null ? null : (p0) => { gen_param_callback.CallAction(p0); }, null);
                return 0;
            }
            else if (gen_param_count == 5)
            {
                // Any other five-argument call is read as a callback at position 4 and a signature
                // string at position 5.
                string gen_param_title = LuaManager.GetString(L, 1);
                string gen_param_desc = LuaManager.GetString(L, 2);
                string gen_param_audioName = LuaManager.GetString(L, 3);
                LuaFunction gen_param_callback = LuaManager.GetFunction(L, 4);
                string gen_param_signature = LuaManager.GetString(L, 5);
                Client.UI.MessageBox.Show(gen_param_title, gen_param_desc, gen_param_audioName, gen_param_callback == null ? null : (p0) => { gen_param_callback.CallAction(p0); }, gen_param_signature);
                return 0;
            }
            else if (gen_param_count == 6 && LuaManager.CheckTypes(L, 1, typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool), typeof(LuaInterface.LuaFunction)))
            {
                // Six arguments typed string, string, string, string, bool, function give the full
                // overload except the signature, which is passed as null.
                string gen_param_title = LuaManager.GetString(L, 1);
                string gen_param_desc = LuaManager.GetString(L, 2);
                string gen_param_audioName = LuaManager.GetString(L, 3);
                string gen_param_okButtonText = LuaManager.GetString(L, 4);
                bool gen_param_showCloseButton = LuaManager.GetBoolean(L, 5);
                LuaFunction gen_param_callback = LuaManager.GetFunction(L, 6);
                Client.UI.MessageBox.Show(gen_param_title, gen_param_desc, gen_param_audioName, gen_param_okButtonText, gen_param_showCloseButton, gen_param_callback == null ? null : (p0) => { gen_param_callback.CallAction(p0); }, null);
                return 0;
            }
            else if (gen_param_count == 6)
            {
                // Any other six-argument call is read as okButtonText, then a callback at position
                // 5 and a signature at position 6.
                string gen_param_title = LuaManager.GetString(L, 1);
                string gen_param_desc = LuaManager.GetString(L, 2);
                string gen_param_audioName = LuaManager.GetString(L, 3);
                string gen_param_okButtonText = LuaManager.GetString(L, 4);
                LuaFunction gen_param_callback = LuaManager.GetFunction(L, 5);
                string gen_param_signature = LuaManager.GetString(L, 6);
                Client.UI.MessageBox.Show(gen_param_title, gen_param_desc, gen_param_audioName, gen_param_okButtonText, gen_param_callback == null ? null : (p0) => { gen_param_callback.CallAction(p0); }, gen_param_signature);
                return 0;
            }
            else if (gen_param_count == 7)
            {
                // Seven arguments are read without any type check, so they must come in the order
                // title, desc, audioName, okButtonText, showCloseButton, callback, signature.
                string gen_param_title = LuaManager.GetString(L, 1);
                string gen_param_desc = LuaManager.GetString(L, 2);
                string gen_param_audioName = LuaManager.GetString(L, 3);
                string gen_param_okButtonText = LuaManager.GetString(L, 4);
                bool gen_param_showCloseButton = LuaManager.GetBoolean(L, 5);
                LuaFunction gen_param_callback = LuaManager.GetFunction(L, 6);
                string gen_param_signature = LuaManager.GetString(L, 7);
                Client.UI.MessageBox.Show(gen_param_title, gen_param_desc, gen_param_audioName, gen_param_okButtonText, gen_param_showCloseButton, gen_param_callback == null ? null : (p0) => { gen_param_callback.CallAction(p0); }, gen_param_signature);
                return 0;
            }
            // Every count from 3 to 7 ends in some branch, so only counts outside that range reach
            // this error.
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.MessageBox.Show, cnt:" + gen_param_count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Signature(System.IntPtr L)
        {
            // Getter for the Signature field. It reads MessageBox.Signature at the moment Lua
            // asks, rather than a value captured when Register ran.
            LuaManager.Push(L, Client.UI.MessageBox.Signature);
            return 1;
        }

        public static void Register(System.IntPtr L)
        {
            // The string in each LuaMethod is the name Lua code calls. Renaming one breaks Lua
            // callers even though the C# still compiles.
            LuaMethod[] methods = new LuaMethod[] {
				new LuaMethod("New", new LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
				new LuaMethod("Close", new LuaCSFunction(Close)),
				new LuaMethod("IsVisible", new LuaCSFunction(IsVisible)),
				new LuaMethod("ResetButtonAudioName", new LuaCSFunction(ResetButtonAudioName)),
				new LuaMethod("ResetButtonRisk", new LuaCSFunction(ResetButtonRisk)),
				new LuaMethod("SetButtonAudioName", new LuaCSFunction(SetButtonAudioName)),
				new LuaMethod("SetButtonRisk", new LuaCSFunction(SetButtonRisk)),
				new LuaMethod("SetMessageBoxButtonColor", new LuaCSFunction(SetMessageBoxButtonColor)),
				new LuaMethod("Show", new LuaCSFunction(Show)),
			};

            // Signature is given only a getter function, with its third slot left null.
            LuaField[] fields = new LuaField[] {
				new LuaField("Signature", new LuaCSFunction(get_Signature), null),
				};

            LuaManager.RegisterLib(L, "Client.UI.MessageBox", typeof(Client.UI.MessageBox), methods, fields, typeof(System.Object));
        }
    }
}
