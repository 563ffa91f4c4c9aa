/*
 * Exposes the UIToggle component to Lua scripts as a library named "UIToggle", made of static
 * functions that Lua calls with a raw state pointer. Register builds two tables, one of callable
 * methods and one of named fields, and hands both to LuaManager together with the base type
 * UIWidgetContainer. Each function follows the Lua C-function rule: it reads its arguments from
 * the stack, pushes any results and returns how many it pushed. Instance field accessors expect
 * the toggle in stack slot 1, and setters read the new value from slot 3. Static fields ignore
 * slot 1 entirely.
 */
using System;
using Lua;
using UnityEngine;
using LuaInterface;

namespace Lua.AutoWrap {
    /// <summary>
    /// Holds no state of its own; every member is static, so the constructor is never needed to use
    /// the bindings.
    /// </summary>
    public class UIToggleWrap {
        public UIToggleWrap() {
        }
        /// <summary>
        /// Must run once against a given Lua state before scripts can reach UIToggle.New, the
        /// extension calls or any field through that state.
        /// </summary>
        public static void Register(System.IntPtr L) {
            // Each entry maps the name Lua will call to the delegate below it; GetValueEx and
            // SetValueEx route to an extension class rather than to UIToggle itself.
            LuaMethod[] methods = new LuaMethod[]{new LuaMethod("New", new LuaInterface.LuaCSFunction(New)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)), new LuaMethod("GetActiveToggle", new LuaInterface.LuaCSFunction(GetActiveToggle)), new LuaMethod("GetValueEx", new LuaInterface.LuaCSFunction(GetValueEx)), new LuaMethod("SetValueEx", new LuaInterface.LuaCSFunction(SetValueEx))};
            // Each field pairs a getter with a setter, so every listed field is both readable and
            // writable from Lua, including the static list and current.
            LuaField[] fields = new LuaField[]{new LuaField("list", new LuaInterface.LuaCSFunction(get_list), new LuaInterface.LuaCSFunction(set_list)), new LuaField("current", new LuaInterface.LuaCSFunction(get_current), new LuaInterface.LuaCSFunction(set_current)), new LuaField("group", new LuaInterface.LuaCSFunction(get_group), new LuaInterface.LuaCSFunction(set_group)), new LuaField("activeSprite", new LuaInterface.LuaCSFunction(get_activeSprite), new LuaInterface.LuaCSFunction(set_activeSprite)), new LuaField("activeAnimation", new LuaInterface.LuaCSFunction(get_activeAnimation), new LuaInterface.LuaCSFunction(set_activeAnimation)), new LuaField("startsActive", new LuaInterface.LuaCSFunction(get_startsActive), new LuaInterface.LuaCSFunction(set_startsActive)), new LuaField("instantTween", new LuaInterface.LuaCSFunction(get_instantTween), new LuaInterface.LuaCSFunction(set_instantTween)), new LuaField("optionCanBeNone", new LuaInterface.LuaCSFunction(get_optionCanBeNone), new LuaInterface.LuaCSFunction(set_optionCanBeNone)), new LuaField("onChange", new LuaInterface.LuaCSFunction(get_onChange), new LuaInterface.LuaCSFunction(set_onChange)), new LuaField("value", new LuaInterface.LuaCSFunction(get_value), new LuaInterface.LuaCSFunction(set_value))};
            // Passing UIWidgetContainer as the base type lets the registration link this library
            // to that parent, so lookups not found here can be resolved there.
            LuaManager.RegisterLib(L, "UIToggle", typeof(global::UIToggle), methods, fields, typeof(global::UIWidgetContainer));
        }
        
        /// <summary>
        /// Builds a toggle with a plain constructor call; any argument at all, even one, is
        /// rejected.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            // lua_gettop returns the number of values on the stack, which for a fresh call is the
            // argument count.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0) {
                global::UIToggle obj = new global::UIToggle();
                Lua.LuaManager.Push(L, obj);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIToggle.New, args: " + count);
            }
            return 0;
        }
        
        /// <summary>
        /// Pushes the System.Type object for UIToggle and ignores any arguments passed.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(global::UIToggle));
            return 1;
        }
        
        /// <summary>
        /// Takes exactly one numeric argument, a group number, and returns whatever
        /// UIToggle.GetActiveToggle finds for it, which may be a null object.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetActiveToggle(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                // Lua numbers are doubles, so the cast truncates toward zero: 2.7 becomes group 2
                // and -1.5 becomes -1.
                int num = (int)Lua.LuaManager.GetNumber(L, 1);
                global::UIToggle obj = global::UIToggle.GetActiveToggle(num);
                Lua.LuaManager.Push(L, obj);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIToggle.GetActiveToggle, args: " + count);
            }
            return 0;
        }
        
        /// <summary>
        /// Expects the toggle as the only argument, as with a colon call from Lua, and returns the
        /// extension's boolean result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetValueEx(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                // Unlike the field accessors this uses GetNetObject and has no null check; if the
                // value is not a UIToggle the cast throws InvalidCastException.
                UIToggle self = (UIToggle)Lua.LuaManager.GetNetObject(L, 1);
                bool ret = Unique.UIEngine.ExtendedUIToggle.GetValueEx(self);
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIToggle.GetValueEx, args: " + count);
            }
            return 0;
        }
        
        /// <summary>
        /// Takes the toggle and a boolean, forwards both to the extension, and returns zero
        /// results, so a Lua caller receives nothing.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int SetValueEx(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2) {
                UIToggle self = (UIToggle)Lua.LuaManager.GetNetObject(L, 1);
                bool value = Lua.LuaManager.GetBoolean(L, 2);
                Unique.UIEngine.ExtendedUIToggle.SetValueEx(self, value);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: UIToggle.SetValueEx, args: " + count);
            }
            return 0;
        }
        
        /// <summary>
        /// Static field; it reads no self from the stack, so it behaves the same whether Lua passes
        /// a toggle or not.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_list(System.IntPtr L) {
            Lua.LuaManager.Push(L, global::UIToggle.list);
            return 1;
        }
        
        /// <summary>
        /// The new list is read from slot 3, and it replaces the static list shared by all toggles.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_list(System.IntPtr L) {
            global::UIToggle.list = (global::BetterList<global::UIToggle>)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Returns the static current toggle, which is shared across every instance.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_current(System.IntPtr L) {
            Lua.LuaManager.Push(L, global::UIToggle.current);
            return 1;
        }
        
        /// <summary>
        /// Overwrites the shared current toggle with whatever object sits in slot 3.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_current(System.IntPtr L) {
            global::UIToggle.current = (global::UIToggle)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Instance accessors share one pattern: fetch self from slot 1, raise a Lua error if it is
        /// missing, then read or write one field.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_group(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            // A null here means slot 1 did not resolve to a C# object, for example when a script
            // uses a dot instead of a colon and passes no self.
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            Lua.LuaManager.Push(L, self.group);
            return 1;
        }
        
        /// <summary>
        /// Reads the group number from slot 3 and truncates it to an int, so 3.9 stores 3.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_group(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            self.group = (int)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_activeSprite(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            // The sprite widget is pushed as an object reference, so changes made through it in
            // Lua act on the same widget.
            Lua.LuaManager.Push(L, self.activeSprite);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_activeSprite(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            // The value in slot 3 must be a UIWidget or derived type, or the cast fails.
            self.activeSprite = (global::UIWidget)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_activeAnimation(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            Lua.LuaManager.Push(L, self.activeAnimation);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_activeAnimation(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            // Only a UnityEngine.Animation object passes the cast.
            self.activeAnimation = (UnityEngine.Animation)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_startsActive(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            // Pushes the stored boolean as it stands.
            Lua.LuaManager.Push(L, self.startsActive);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_startsActive(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            self.startsActive = Lua.LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_instantTween(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            Lua.LuaManager.Push(L, self.instantTween);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_instantTween(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            // Reads a boolean from slot 3, the same slot every setter here uses.
            self.instantTween = Lua.LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_optionCanBeNone(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            Lua.LuaManager.Push(L, self.optionCanBeNone);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_optionCanBeNone(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            // Reads a boolean from slot 3 into optionCanBeNone.
            self.optionCanBeNone = Lua.LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_onChange(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            // The explicit EventDelegate type argument pushes onChange as a list of EventDelegate
            // rather than as a plain object.
            Lua.LuaManager.Push<global::EventDelegate>(L, self.onChange);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_onChange(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            // Replaces the whole delegate list, so callbacks added earlier to the old list are no
            // longer held by this toggle.
            self.onChange = (System.Collections.Generic.List<global::EventDelegate>)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Reads the toggle's value property, which may run the property's own logic instead of
        /// returning a stored field.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_value(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            Lua.LuaManager.Push(L, self.value);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_value(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "expect UIToggle self");
            }
            UIToggle self = (UIToggle)obj;
            // Assigns through the value property, so any logic the property runs on change also
            // runs here, unlike SetValueEx, which goes through the extension class.
            self.value = Lua.LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
