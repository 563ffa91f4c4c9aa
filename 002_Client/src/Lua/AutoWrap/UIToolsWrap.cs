/*
 * Exposes the static helpers of Unique.UIEngine.UITools to Lua scripts. Register pairs a
 * Lua-visible name with each callback below and hands that table, with an empty field list, to
 * LuaManager.RegisterLib. Each callback reads how many arguments Lua passed, picks the UITools
 * overload that takes that many, converts each stack slot through LuaManager, makes the call and
 * pushes the result. The callbacks keep no state of their own; all input and output goes through
 * the Lua state handle L.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Holds only static callbacks, so creating an instance of this class does nothing useful; Lua
    /// reaches the methods through the library that Register sets up.
    /// </summary>
    public class UIToolsWrap
    {
        public UIToolsWrap()
        {
        }

        /// <summary>
        /// Must run against a given Lua state before any script there uses Unique.UIEngine.UITools.
        /// To expose another UITools method, add a callback below and a matching entry here; a
        /// callback that is not listed cannot be reached from Lua.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The first string of each entry is the name Lua scripts call. The second is the
            // static callback run for it.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("EncodeLabelText", EncodeLabelText),
                new LuaMethod("InitButton", InitButton),
                new LuaMethod("InitInput", InitInput),
                new LuaMethod("InitLabel", InitLabel),
                new LuaMethod("InitLabels", InitLabels),
                new LuaMethod("InitSlider", InitSlider),
                new LuaMethod("InitSprite", InitSprite),
                new LuaMethod("InitTexture", InitTexture),
                new LuaMethod("InitTransform", InitTransform),
                new LuaMethod("PadCount", PadCount),
                new LuaMethod("PadLeft", PadLeft),
                new LuaMethod("PadRight", PadRight),
            };

            // Left empty because UITools exposes no fields or properties to Lua.
            LuaField[] fields = new LuaField[]
            {
            };

            // Registers the table under the dotted Lua name Unique.UIEngine.UITools and gives it
            // System.Object as its base type.
            LuaManager.RegisterLib(L, "Unique.UIEngine.UITools", typeof(Unique.UIEngine.UITools), methods, fields, typeof(object));
        }


        /// <summary>
        /// The attribute marks the method as a native callback, which Mono and IL2CPP ahead-of-time
        /// builds need before a static method can be passed to native Lua code. Every callback here
        /// has the Lua C function shape: it reads arguments from the stack and returns how many
        /// results it pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // luaL_error raises a Lua error and does not return normally, so a script calling
            // UITools.New always fails. The return after it only satisfies the C# compiler; the
            // same holds for every error branch below.
            LuaDLL.luaL_error(L, "no constructor");
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object for UITools, so Lua can pass the type to code that
            // expects a Type.
            LuaManager.Push(L, typeof(Unique.UIEngine.UITools));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int EncodeLabelText(IntPtr L)
        {
            // Lua stack indices start at 1, so the count gives the highest valid index. Overloads
            // are told apart by this count alone, not by the types of the arguments.
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            if (luaArgumentCount == 2)
            {
                string org = LuaManager.GetString(L, 1);
                // The second argument must be a value that LuaManager.GetColor can turn into a
                // UnityEngine.Color.
                UnityEngine.Color c = LuaManager.GetColor(L, 2);
                string method_result4135 = Unique.UIEngine.UITools.EncodeLabelText(org, c);
                // The encoded text goes back as a Lua string, and the return of 1 tells Lua that
                // one result was pushed.
                LuaDLL.lua_pushstring(L, method_result4135);
                return 1;
            }

            // The count is joined to the message with no separator. For example, calling
            // EncodeLabelText with three arguments gives "no matched override function
            // EncodeLabelText to call3".
            LuaDLL.luaL_error(L, "no matched override function EncodeLabelText to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int InitButton(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            // Two arguments select the overload without isCreateMat; three select the one that
            // passes it. Any other count falls through to the error.
            if (luaArgumentCount == 2)
            {
                string n = LuaManager.GetString(L, 1);
                // The explicit cast throws InvalidCastException if the object at slot 2 is not a
                // Transform. Every parent argument in this class is read the same way.
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                global::UIButton method_result4336 =Unique.UIEngine. UITools.InitButton(n, parent);
                // The UIButton that UITools returns is pushed back as a wrapped object, so a Lua
                // call such as UITools.InitButton("Btn", parent) gets it as its single result.
                LuaManager.Push(L, method_result4336);
                return 1;
            }
            else if (luaArgumentCount == 3)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                bool isCreateMat = LuaManager.GetBoolean(L, 3);
                global::UIButton method_result4337 = Unique.UIEngine.UITools.InitButton(n, parent, isCreateMat);
                LuaManager.Push(L, method_result4337);
                return 1;
            }

            LuaDLL.luaL_error(L, "no matched override function InitButton to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int InitInput(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            // InitInput uses the same two-or-three argument rule as InitButton: a name, a parent
            // Transform and an optional isCreateMat flag.
            if (luaArgumentCount == 2)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                global::UIInput method_result4338 = Unique.UIEngine.UITools.InitInput(n, parent);
                LuaManager.Push(L, method_result4338);
                return 1;
            }
            else if (luaArgumentCount == 3)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                bool isCreateMat = LuaManager.GetBoolean(L, 3);
                global::UIInput method_result4339 = Unique.UIEngine.UITools.InitInput(n, parent, isCreateMat);
                LuaManager.Push(L, method_result4339);
                return 1;
            }

            LuaDLL.luaL_error(L, "no matched override function InitInput to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int InitLabel(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            // InitLabel accepts two to five arguments, each count adding one more parameter in a
            // fixed order: name, parent, isCreateMat, isLink, fontName. Lua cannot skip a middle
            // parameter. To pass fontName it must also pass both booleans, because slots 3 and 4
            // are always read as booleans and slot 5 as a string.
            if (luaArgumentCount == 2)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                global::UILabel method_result4340 = Unique.UIEngine.UITools.InitLabel(n, parent);
                LuaManager.Push(L, method_result4340);
                return 1;
            }
            else if (luaArgumentCount == 3)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                bool isCreateMat = LuaManager.GetBoolean(L, 3);
                global::UILabel method_result4341 = Unique.UIEngine.UITools.InitLabel(n, parent, isCreateMat);
                LuaManager.Push(L, method_result4341);
                return 1;
            }
            else if (luaArgumentCount == 4)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                bool isCreateMat = LuaManager.GetBoolean(L, 3);
                bool isLink = LuaManager.GetBoolean(L, 4);
                global::UILabel method_result4342 = Unique.UIEngine.UITools.InitLabel(n, parent, isCreateMat, isLink);
                LuaManager.Push(L, method_result4342);
                return 1;
            }
            else if (luaArgumentCount == 5)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                bool isCreateMat = LuaManager.GetBoolean(L, 3);
                bool isLink = LuaManager.GetBoolean(L, 4);
                string fontName = LuaManager.GetString(L, 5);
                global::UILabel method_result4343 = Unique.UIEngine.UITools.InitLabel(n, parent, isCreateMat, isLink, fontName);
                LuaManager.Push(L, method_result4343);
                return 1;
            }

            LuaDLL.luaL_error(L, "no matched override function InitLabel to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int InitLabels(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            // InitLabels needs at least three arguments, because its required parameters are the
            // names array, a default name and the parent. The optional booleans follow at slots 4
            // and 5.
            if (luaArgumentCount == 3)
            {
                // Slot 1 must hold an object that casts to string[]; if it is any other kind of
                // object, the cast throws InvalidCastException.
                string[] names = (string[])LuaManager.GetNetObject(L, 1);
                string defaultName = LuaManager.GetString(L, 2);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 3);
                global::UILabel method_result4344 = Unique.UIEngine.UITools.InitLabels(names, defaultName, parent);
                LuaManager.Push(L, method_result4344);
                return 1;
            }
            else if (luaArgumentCount == 4)
            {
                string[] names = (string[])LuaManager.GetNetObject(L, 1);
                string defaultName = LuaManager.GetString(L, 2);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 3);
                bool isCreateMat = LuaManager.GetBoolean(L, 4);
                global::UILabel method_result4345 = Unique.UIEngine.UITools.InitLabels(names, defaultName, parent, isCreateMat);
                LuaManager.Push(L, method_result4345);
                return 1;
            }
            else if (luaArgumentCount == 5)
            {
                string[] names = (string[])LuaManager.GetNetObject(L, 1);
                string defaultName = LuaManager.GetString(L, 2);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 3);
                bool isCreateMat = LuaManager.GetBoolean(L, 4);
                bool isLink = LuaManager.GetBoolean(L, 5);
                global::UILabel method_result4346 = Unique.UIEngine.UITools.InitLabels(names, defaultName, parent, isCreateMat, isLink);
                LuaManager.Push(L, method_result4346);
                return 1;
            }

            LuaDLL.luaL_error(L, "no matched override function InitLabels to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int InitSlider(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            // InitSlider, InitSprite, InitTexture and InitTransform all share the two-or-three
            // argument pattern of InitButton, with only the UITools method and the pushed type
            // changing.
            if (luaArgumentCount == 2)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                global::UISlider method_result4347 = Unique.UIEngine.UITools.InitSlider(n, parent);
                LuaManager.Push(L, method_result4347);
                return 1;
            }
            else if (luaArgumentCount == 3)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                bool isCreateMat = LuaManager.GetBoolean(L, 3);
                global::UISlider method_result4348 = Unique.UIEngine.UITools.InitSlider(n, parent, isCreateMat);
                LuaManager.Push(L, method_result4348);
                return 1;
            }

            LuaDLL.luaL_error(L, "no matched override function InitSlider to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int InitSprite(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            if (luaArgumentCount == 2)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                global::UISprite method_result4349 = Unique.UIEngine.UITools.InitSprite(n, parent);
                LuaManager.Push(L, method_result4349);
                return 1;
            }
            else if (luaArgumentCount == 3)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                bool isCreateMat = LuaManager.GetBoolean(L, 3);
                global::UISprite method_result4350 = Unique.UIEngine.UITools.InitSprite(n, parent, isCreateMat);
                LuaManager.Push(L, method_result4350);
                return 1;
            }

            LuaDLL.luaL_error(L, "no matched override function InitSprite to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int InitTexture(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            if (luaArgumentCount == 2)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                global::UITexture method_result4351 = Unique.UIEngine.UITools.InitTexture(n, parent);
                LuaManager.Push(L, method_result4351);
                return 1;
            }
            else if (luaArgumentCount == 3)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                bool isCreateMat = LuaManager.GetBoolean(L, 3);
                global::UITexture method_result4352 = Unique.UIEngine.UITools.InitTexture(n, parent, isCreateMat);
                LuaManager.Push(L, method_result4352);
                return 1;
            }

            LuaDLL.luaL_error(L, "no matched override function InitTexture to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int InitTransform(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            if (luaArgumentCount == 2)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                // InitTransform returns a plain Transform rather than a UI widget, but it is
                // pushed the same way.
                UnityEngine.Transform method_result4353= Unique.UIEngine.UITools.InitTransform(n, parent);
                LuaManager.Push(L, method_result4353);
                return 1;
            }
            else if (luaArgumentCount == 3)
            {
                string n = LuaManager.GetString(L, 1);
                UnityEngine.Transform parent = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                bool isCreateMat = LuaManager.GetBoolean(L, 3);
                UnityEngine.Transform method_result4354= Unique.UIEngine.UITools.InitTransform(n, parent, isCreateMat);
                LuaManager.Push(L, method_result4354);
                return 1;
            }

            LuaDLL.luaL_error(L, "no matched override function InitTransform to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int PadCount(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            // Only a three-argument call matches, so Lua must pass values in slots 2 and 3 as well
            // as the text.
            if (luaArgumentCount == 3)
            {
                string txt = LuaManager.GetString(L, 1);
                // The (int) cast drops any fractional part of a Lua number, for example 3.9
                // becomes 3.
                int sum = (int)LuaManager.GetNumber(L, 2);
                int num = (int)LuaManager.GetNumber(L, 3);
                // sum and num are out parameters, so the values written to them here are the ones
                // the callee assigns.
                Unique.UIEngine.UITools.PadCount(txt, out sum, out num);
                // Both out values are pushed in order, sum first and then num, and the return of 2
                // lets a Lua caller take them as two results, as in local sum, num =
                // UITools.PadCount(txt, 0, 0).
                LuaManager.Push(L, sum);
                LuaManager.Push(L, num);
                return 2;
            }

            LuaDLL.luaL_error(L, "no matched override function PadCount to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int PadLeft(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            // Takes exactly one argument, which must cast to IList<string>; any other object in
            // slot 1 makes the cast throw.
            if (luaArgumentCount == 1)
            {
                System.Collections.Generic.IList<string> array = (System.Collections.Generic.IList<string>)LuaManager.GetNetObject(L, 1);
                Unique.UIEngine.UITools.PadLeft(array);
                // Nothing is pushed, so the Lua call produces no results.
                return 0;
            }

            LuaDLL.luaL_error(L, "no matched override function PadLeft to call" + luaArgumentCount);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int PadRight(IntPtr L)
        {
            int luaArgumentCount = LuaDLL.lua_gettop(L);

            // Mirrors PadLeft: one IList<string> argument, a call to UITools.PadRight, and no
            // values returned to Lua.
            if (luaArgumentCount == 1)
            {
                System.Collections.Generic.IList<string> array = (System.Collections.Generic.IList<string>)LuaManager.GetNetObject(L, 1);
                Unique.UIEngine.UITools.PadRight(array);
                return 0;
            }

            // As in every callback here, a wrong count raises a Lua error whose message ends with
            // the count that was passed, for example "...PadRight to call2" for two arguments.
            LuaDLL.luaL_error(L, "no matched override function PadRight to call" + luaArgumentCount);
            return 0;
        }

    }
}
