/*
 * Exposes the UIInput component to Lua scripts. Register gives LuaManager.RegisterLib a table of
 * ten callable methods and twenty-five named properties under the name UIInput, with MonoBehaviour
 * named as the base type. Each callback reads its arguments from the Lua stack through LuaManager
 * or LuaDLL, calls into a UIInput instance or its statics, pushes any result and returns how many
 * values it pushed. Methods check the stack size first and raise a Lua error on a mismatch.
 * Instance properties fetch their target from slot 1 and raise a Lua error when it is nil, and
 * setters take the new value from slot 3.
 */
using System;
using System.Collections.Generic;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Holds only static callbacks; the instance constructor does nothing and the class keeps no
    /// state, so every call works only from the Lua stack it is handed.
    /// </summary>
    public class UIInputWrap
    {
        public UIInputWrap() { }
        
        /// <summary>
        /// Builds the method and property tables and registers them in one call. Every callback
        /// named here must be a static method of this class matching LuaCSFunction. Each array
        /// length must equal its number of assignments: one assignment too many throws
        /// IndexOutOfRangeException, and one too few leaves a null entry that is passed to
        /// RegisterLib.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The string in each entry is the name Lua code calls, and the delegate is the static
            // callback that runs for it.
            LuaMethod[] methodArray = new LuaMethod[10];
            methodArray[0] = new LuaMethod("New", new LuaCSFunction(UIInputWrap.New));
            methodArray[1] = new LuaMethod("GetClassType", new LuaCSFunction(UIInputWrap.GetClassType));
            methodArray[2] = new LuaMethod("ClearOnChange", new LuaCSFunction(UIInputWrap.ClearOnChange));
            methodArray[3] = new LuaMethod("LoadValue", new LuaCSFunction(UIInputWrap.LoadValue));
            methodArray[4] = new LuaMethod("RemoveFocus", new LuaCSFunction(UIInputWrap.RemoveFocus));
            methodArray[5] = new LuaMethod("SaveValue", new LuaCSFunction(UIInputWrap.SaveValue));
            methodArray[6] = new LuaMethod("SetOnChange", new LuaCSFunction(UIInputWrap.SetOnChange));
            methodArray[7] = new LuaMethod("Submit", new LuaCSFunction(UIInputWrap.Submit));
            methodArray[8] = new LuaMethod("UpdateLabel", new LuaCSFunction(UIInputWrap.UpdateLabel));
            methodArray[9] = new LuaMethod("Validate", new LuaCSFunction(UIInputWrap.Validate));
            // Each LuaField pairs a getter with a setter for one property name; the getter pushes
            // one value and the setter reads the new value from slot 3.
            LuaField[] fileArray = new LuaField[25];
            // current and selection are static fields of UIInput, so their callbacks skip the
            // instance lookup that every other property does.
            fileArray[0] = new LuaField("current", new LuaCSFunction(UIInputWrap.get_current), new LuaCSFunction(UIInputWrap.set_current));
            fileArray[1] = new LuaField("selection", new LuaCSFunction(UIInputWrap.get_selection), new LuaCSFunction(UIInputWrap.set_selection));
            fileArray[2] = new LuaField("label", new LuaCSFunction(UIInputWrap.get_label), new LuaCSFunction(UIInputWrap.set_label));
            fileArray[3] = new LuaField("inputType", new LuaCSFunction(UIInputWrap.get_inputType), new LuaCSFunction(UIInputWrap.set_inputType));
            fileArray[4] = new LuaField("onReturnKey", new LuaCSFunction(UIInputWrap.get_onReturnKey), new LuaCSFunction(UIInputWrap.set_onReturnKey));
            fileArray[5] = new LuaField("keyboardType", new LuaCSFunction(UIInputWrap.get_keyboardType), new LuaCSFunction(UIInputWrap.set_keyboardType));
            fileArray[6] = new LuaField("hideInput", new LuaCSFunction(UIInputWrap.get_hideInput), new LuaCSFunction(UIInputWrap.set_hideInput));
            fileArray[7] = new LuaField("selectAllTextOnFocus", new LuaCSFunction(UIInputWrap.get_selectAllTextOnFocus), new LuaCSFunction(UIInputWrap.set_selectAllTextOnFocus));
            fileArray[8] = new LuaField("validation", new LuaCSFunction(UIInputWrap.get_validation), new LuaCSFunction(UIInputWrap.set_validation));
            fileArray[9] = new LuaField("characterLimit", new LuaCSFunction(UIInputWrap.get_characterLimit), new LuaCSFunction(UIInputWrap.set_characterLimit));
            fileArray[10] = new LuaField("savedAs", new LuaCSFunction(UIInputWrap.get_savedAs), new LuaCSFunction(UIInputWrap.set_savedAs));
            fileArray[11] = new LuaField("activeTextColor", new LuaCSFunction(UIInputWrap.get_activeTextColor), new LuaCSFunction(UIInputWrap.set_activeTextColor));
            fileArray[12] = new LuaField("caretColor", new LuaCSFunction(UIInputWrap.get_caretColor), new LuaCSFunction(UIInputWrap.set_caretColor));
            fileArray[13] = new LuaField("selectionColor", new LuaCSFunction(UIInputWrap.get_selectionColor), new LuaCSFunction(UIInputWrap.set_selectionColor));
            fileArray[14] = new LuaField("onSubmit", new LuaCSFunction(UIInputWrap.get_onSubmit), new LuaCSFunction(UIInputWrap.set_onSubmit));
            fileArray[15] = new LuaField("onChange", new LuaCSFunction(UIInputWrap.get_onChange), new LuaCSFunction(UIInputWrap.set_onChange));
            fileArray[16] = new LuaField("onValidate", new LuaCSFunction(UIInputWrap.get_onValidate), new LuaCSFunction(UIInputWrap.set_onValidate));
            fileArray[17] = new LuaField("defaultText", new LuaCSFunction(UIInputWrap.get_defaultText), new LuaCSFunction(UIInputWrap.set_defaultText));
            // inputShouldBeHidden gets a null setter, so Lua can read it but not assign it.
            fileArray[18] = new LuaField("inputShouldBeHidden", new LuaCSFunction(UIInputWrap.get_inputShouldBeHidden), null);
            fileArray[19] = new LuaField("value", new LuaCSFunction(UIInputWrap.get_value), new LuaCSFunction(UIInputWrap.set_value));
            fileArray[20] = new LuaField("isSelected", new LuaCSFunction(UIInputWrap.get_isSelected), new LuaCSFunction(UIInputWrap.set_isSelected));
            fileArray[21] = new LuaField("cursorPosition", new LuaCSFunction(UIInputWrap.get_cursorPosition), new LuaCSFunction(UIInputWrap.set_cursorPosition));
            fileArray[22] = new LuaField("selectionStart", new LuaCSFunction(UIInputWrap.get_selectionStart), new LuaCSFunction(UIInputWrap.set_selectionStart));
            fileArray[23] = new LuaField("selectionEnd", new LuaCSFunction(UIInputWrap.get_selectionEnd), new LuaCSFunction(UIInputWrap.set_selectionEnd));
            // caret is likewise given no setter and is read-only from Lua.
            fileArray[24] = new LuaField("caret", new LuaCSFunction(UIInputWrap.get_caret), null);
            // Passing typeof(UIInput) ties both tables to that type, and the last argument names
            // MonoBehaviour as its base type for the registration.
            LuaManager.RegisterLib(L, "UIInput", typeof(UIInput), methodArray, fileArray, typeof(UnityEngine.MonoBehaviour));
        }

        /// <summary>
        /// Constructor for Lua that accepts only an empty stack, so UIInput.New() succeeds.
        /// UIInput.New(x) raises an error whose message has the argument count appended straight
        /// after the method name, giving "...UIInput.New1" for one argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c == 0)
            {
                UIInput a = new UIInput();
                // Pushes the new object and returns 1 so that Lua receives exactly one result.
                LuaManager.Push(L, a);
                return 1;
            }
            else
            {
                // luaL_error raises a Lua error and does not come back here, so the return 0 below
                // only satisfies the compiler.
                LuaDLL.luaL_error(L, "invalid arguments to ctor method: UIInput.New" + c);
            }
            return 0;
        }

        /// <summary>
        /// Reads no arguments and ignores any that are passed; it pushes the System.Type object for
        /// UIInput as the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(UIInput));
            return 1;
        }

        /// <summary>
        /// Expects exactly one stack value, the instance, as supplied by the colon form
        /// input:ClearOnChange(). Any other count, such as two, takes the error branch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ClearOnChange(IntPtr L)
        {
            int c = LuaDLL.lua_gettop(L);
            // c counts every value on the Lua stack, including the instance in slot 1.
            if (c == 1)
            {
                UIInput a = (UIInput)LuaManager.GetNetObject(L, 1);
                // The work is done by ExtendedUIInput.ClearOnChange, which receives the instance
                // read from slot 1. Nothing is pushed, so the callback returns 0.
                Unique.UIEngine.ExtendedUIInput.ClearOnChange(a);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIInput.ClearOnChange" + c);
            }
            return 0;
        }

        /// <summary>
        /// Has the same one-argument shape as ClearOnChange; it calls the instance's LoadValue and
        /// returns no results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int LoadValue(IntPtr L)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c == 1)
            {
                UIInput a = (UIInput)LuaManager.GetNetObject(L, 1);
                a.LoadValue();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIInput.LoadValue" + c);
            }
            return 0;
        }

        /// <summary>
        /// Takes only the instance, calls its RemoveFocus and returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RemoveFocus(IntPtr L)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c == 1)
            {
                UIInput a = (UIInput)LuaManager.GetNetObject(L, 1);
                a.RemoveFocus();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIInput.RemoveFocus" + c);
            }
            return 0;
        }

        /// <summary>
        /// Takes only the instance, calls its SaveValue and returns 0 results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SaveValue(IntPtr L)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c == 1)
            {
                UIInput a = (UIInput)LuaManager.GetNetObject(L, 1);
                a.SaveValue();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIInput.SaveValue" + c);
            }
            return 0;
        }

        /// <summary>
        /// Expects the instance in slot 1 and a Lua function in slot 2, as in
        /// input:SetOnChange(fn); a count other than 2 takes the error branch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetOnChange(IntPtr L)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c == 2)
            {
                UIInput a = (UIInput)LuaManager.GetNetObject(L, 1);
                // GetFunction returns a reference to the Lua function in slot 2. When it returns
                // null, the next line passes null on instead of building a wrapper.
                var func = LuaManager.GetFunction(L, 2);
                // A non-null function is wrapped in a VoidDelegate whose lambda captures func, so
                // each time the delegate fires with an argument p0, the Lua function runs through
                // CallAction(p0). The captured reference stays alive as long as the delegate is
                // held.
                Unique.UIEngine.ExtendedUIInput.SetOnChange(a, func == null ? null : new UIEventListener.VoidDelegate(p0 => func.CallAction(p0)));
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIInput.SetOnChange" + c);
            }
            return 0;
        }

        /// <summary>
        /// One-argument method that calls the instance's Submit and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Submit(IntPtr L)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c == 1)
            {
                UIInput a = (UIInput)LuaManager.GetNetObject(L, 1);
                a.Submit();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIInput.Submit" + c);
            }
            return 0;
        }

        /// <summary>
        /// One-argument method that calls the instance's UpdateLabel and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UpdateLabel(IntPtr L)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c == 1)
            {
                UIInput a = (UIInput)LuaManager.GetNetObject(L, 1);
                a.UpdateLabel();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIInput.UpdateLabel" + c);
            }
            return 0;
        }

        /// <summary>
        /// Expects the instance and a string, as in input:Validate(text). The string from slot 2
        /// goes to the instance's Validate, and the string it returns is pushed as the single
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Validate(IntPtr L)
        {
            int c = LuaDLL.lua_gettop(L);
            if (c == 2)
            {
                UIInput a = (UIInput)LuaManager.GetNetObject(L, 1);
                string b = LuaManager.GetString(L, 2);
                string o = a.Validate(b);
                // lua_pushstring puts o on the stack, and returning 1 tells Lua to take that one
                // value as the call's result.
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIInput.Validate" + c);
            }
            return 0;
        }

        /// <summary>
        /// current is static on UIInput, so no instance is read; the getter pushes it regardless of
        /// what is on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_current(IntPtr L)
        {
            LuaManager.Push(L, UIInput.current);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_current(IntPtr L)
        {
            // Setter for the static field: the value comes from slot 3 and GetNetObject's result
            // is cast to UIInput, so a non-null object of another type throws
            // InvalidCastException.
            UIInput.current = (UIInput)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_selection(IntPtr L)
        {
            // selection is also static and is read and written exactly like current.
            LuaManager.Push(L, UIInput.selection);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_selection(IntPtr L)
        {
            UIInput.selection = (UIInput)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// Instance getter pattern shared by every property below. Slot 1 holds the UIInput; a nil
        /// there raises a Lua error naming the property, and otherwise the field's value is pushed
        /// as one result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_label(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                // Because luaL_error does not return, the cast below never receives a null arg0.
                LuaDLL.luaL_error(L, "attempt to index label on a nil value");
            }
            // A non-null slot-1 object that is not a UIInput makes this cast throw
            // InvalidCastException.
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.label);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_label(IntPtr L)
        {
            // Instance setter pattern used by every writable property below. The target comes from
            // slot 1 with the same nil check, slot 2 is never read, and the new value comes from
            // slot 3.
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index label on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // The slot-3 object is cast to UILabel, so assigning a different component type fails
            // at this cast.
            obj.label = (UILabel)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_inputType(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index inputType on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Enum values cross into Lua as their integer values, so Lua scripts see numbers, not
            // member names.
            LuaManager.Push(L, (int)obj.inputType);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_inputType(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index inputType on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // The Lua number arrives as a double, is truncated toward zero to an int, and is then
            // cast to the enum; for example, 2.9 becomes 2. The enum cast does not check range, so
            // an integer with no named member is stored as it is.
            obj.inputType = (UIInput.InputType)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onReturnKey(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onReturnKey on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Pushed as the enum's integer value, like inputType.
            LuaManager.Push(L, (int)obj.onReturnKey);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onReturnKey(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onReturnKey on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Follows the same double-to-int-to-enum path as inputType, so 1.5 is stored as 1.
            obj.onReturnKey = (UIInput.OnReturnKey)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_keyboardType(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index keyboardType on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Pushed as the enum's integer value.
            LuaManager.Push(L, (int)obj.keyboardType);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_keyboardType(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index keyboardType on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Converted the same way as inputType, with no range check on the resulting enum.
            obj.keyboardType = (UIInput.KeyboardType)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_hideInput(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index hideInput on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Pushed as a Lua boolean.
            LuaManager.Push(L, obj.hideInput);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_hideInput(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index hideInput on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // GetBoolean reads slot 3 as the new flag.
            obj.hideInput = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_selectAllTextOnFocus(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index selectAllTextOnFocus on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.selectAllTextOnFocus);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_selectAllTextOnFocus(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index selectAllTextOnFocus on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Read as a boolean from slot 3, the same way as hideInput.
            obj.selectAllTextOnFocus = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_validation(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index validation on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // The validation mode crosses into Lua as an integer.
            LuaManager.Push(L, (int)obj.validation);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_validation(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index validation on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Uses the same truncation and unchecked enum cast as the other enum setters.
            obj.validation = (UIInput.Validation)(int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_characterLimit(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index characterLimit on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Pushed as a number.
            LuaManager.Push(L, obj.characterLimit);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_characterLimit(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index characterLimit on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // A fractional limit is truncated toward zero before it is stored: 10.7 stores 10, and
            // -0.5 stores 0.
            obj.characterLimit = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_savedAs(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index savedAs on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Pushed as a string.
            LuaManager.Push(L, obj.savedAs);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_savedAs(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index savedAs on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // GetString reads slot 3 as the new string.
            obj.savedAs = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_activeTextColor(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index activeTextColor on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.activeTextColor);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_activeTextColor(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index activeTextColor on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // GetColor converts the slot-3 value into a Color; caretColor and selectionColor below
            // use the same call.
            obj.activeTextColor = LuaManager.GetColor(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_caretColor(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index caretColor on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.caretColor);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_caretColor(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index caretColor on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            obj.caretColor = LuaManager.GetColor(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_selectionColor(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index selectionColor on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.selectionColor);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_selectionColor(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index selectionColor on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            obj.selectionColor = LuaManager.GetColor(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onSubmit(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onSubmit on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // The cast to IEnumerable<EventDelegate> makes the compiler choose the Push overload
            // by that interface type instead of by the list's own type.
            LuaManager.Push(L, (IEnumerable<EventDelegate>)obj.onSubmit);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onSubmit(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onSubmit on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Replaces the whole list reference with the slot-3 object cast to
            // List<EventDelegate>; an object of another type throws InvalidCastException.
            obj.onSubmit = (List<EventDelegate>)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onChange(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onChange on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Uses the same interface cast as the onSubmit getter.
            LuaManager.Push(L, (IEnumerable<EventDelegate>)obj.onChange);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onChange(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onChange on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Replaces the list reference in the same way as the onSubmit setter, with the same
            // cast rule.
            obj.onChange = (List<EventDelegate>)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_onValidate(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onValidate on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // onValidate holds a delegate, and the delegate object itself is pushed.
            LuaManager.Push(L, obj.onValidate);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_onValidate(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onValidate on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // No Lua function is wrapped here, unlike in SetOnChange; the slot-3 object is cast
            // directly to UIInput.OnValidate.
            obj.onValidate = (UIInput.OnValidate)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_defaultText(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index defaultText on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Pushed as a string.
            LuaManager.Push(L, obj.defaultText);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_defaultText(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index defaultText on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Reads the new default text from slot 3 as a string.
            obj.defaultText = LuaManager.GetString(L, 3);
            return 0;
        }

        /// <summary>
        /// Getter only; Register pairs this property with a null setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_inputShouldBeHidden(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index inputShouldBeHidden on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.inputShouldBeHidden);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_value(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index value on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Pushes the input's current text as a string.
            LuaManager.Push(L, obj.value);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_value(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index value on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            obj.value = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_isSelected(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isSelected on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Pushed as a boolean.
            LuaManager.Push(L, obj.isSelected);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_isSelected(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isSelected on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Reads slot 3 as a boolean and assigns it to isSelected.
            obj.isSelected = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_cursorPosition(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index cursorPosition on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.cursorPosition);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_cursorPosition(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index cursorPosition on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Truncated toward zero before assignment, so 4.8 stores 4.
            obj.cursorPosition = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_selectionStart(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index selectionStart on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.selectionStart);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_selectionStart(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index selectionStart on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Uses the same truncation as cursorPosition.
            obj.selectionStart = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_selectionEnd(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index selectionEnd on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.selectionEnd);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_selectionEnd(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index selectionEnd on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            // Uses the same truncation as cursorPosition.
            obj.selectionEnd = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only property: Register gives caret a null setter, so only this getter exists.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_caret(IntPtr L)
        {
            object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
                LuaDLL.luaL_error(L, "attempt to index caret on a nil value");
            }
            UIInput obj = (UIInput)arg0;
            LuaManager.Push(L, obj.caret);
            return 1;
        }

    }
}
