/*
 * Exposes the UIFatLabel type to Lua through five native callbacks that Register installs in a
 * library named after the type, with Unique.Disposable given as its base type. Each callback
 * follows the Lua C-function convention. It reads its arguments from the Lua stack by position,
 * with slot 1 holding the UIFatLabel (or the UILabel for the constructor), and checks the argument
 * count with lua_gettop. It then calls the wrapped member, pushes any result and returns how many
 * values it pushed. A wrong argument count raises a Lua error whose message ends with the count
 * received.
 */
namespace Lua.AutoWrap {
    using System;
    using Lua;
    using LuaInterface;
    using Unique;
    using Unique.UIEngine;
    using UnityEngine;

    public class UIFatLabelWrap {
        
        public UIFatLabelWrap() {
            ObfuscationRuntime.Guard.Initialize();
        }
        
        public static void Register(System.IntPtr L) {
            Lua.LuaMethod[] methods = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(157220), new LuaInterface.LuaCSFunction(New)),
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)),
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(807034), new LuaInterface.LuaCSFunction(AddLine)),
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(57140), new LuaInterface.LuaCSFunction(Clear)),
                    new Lua.LuaMethod(ObfuscationRuntime.StringTable.Get(807052), new LuaInterface.LuaCSFunction(GetLabel))};
            // No fields are exposed, so an empty array is passed rather than null.
            Lua.LuaField[] fields = new Lua.LuaField[0];
            Lua.LuaManager.RegisterLib(L, "Unique.UIEngine.UIFatLabel", typeof(Unique.UIEngine.UIFatLabel), methods, fields, typeof(Unique.Disposable));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            // lua_gettop gives the number of arguments Lua passed, so the overload is picked only
            // by count: one argument means the label alone, and two add an alignment.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                UILabel label;
                label = ((UILabel)(Lua.LuaManager.GetNetObject(L, 1)));
                // With only the label given, the alignment defaults to TextAlign.Left.
                Unique.UIEngine.UIFatLabel obj = new Unique.UIEngine.UIFatLabel(label, Unique.UIEngine.UIFatLabel.TextAlign.Left);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else if ((count == 2)) {
                UILabel label;
                label = ((UILabel)(Lua.LuaManager.GetNetObject(L, 1)));
                Unique.UIEngine.UIFatLabel.TextAlign align;
                // The Lua number is truncated to int before the enum cast, so 1.9 becomes 1, and
                // the cast does not check that the value names a defined TextAlign member.
                align = ((Unique.UIEngine.UIFatLabel.TextAlign)((int)Lua.LuaManager.GetNumber(L, 2)));
                Unique.UIEngine.UIFatLabel obj = new Unique.UIEngine.UIFatLabel(label, align);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            // luaL_error raises a Lua error, and the return 0 after it satisfies C#'s rule that
            // every path returns a value; for example, three arguments yield the message followed
            // by 3.
            LuaInterface.LuaDLL.luaL_error(L, (ObfuscationRuntime.StringTable.Get(807072) + count));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            // Pushes the System.Type object itself, not an instance, so one value is returned.
            Lua.LuaManager.Push(L, typeof(Unique.UIEngine.UIFatLabel));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int AddLine(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                Unique.UIEngine.UIFatLabel fatLabel;
                fatLabel = ((Unique.UIEngine.UIFatLabel)(Lua.LuaManager.GetNetObject(L, 1)));
                System.String text;
                text = Lua.LuaManager.GetString(L, 2);
                int result;
                result = fatLabel.AddLine(text);
                // The int returned by AddLine goes back to Lua as a number, giving one result.
                LuaInterface.LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, (ObfuscationRuntime.StringTable.Get(807178) + count));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Clear(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                Unique.UIEngine.UIFatLabel fatLabel;
                fatLabel = ((Unique.UIEngine.UIFatLabel)(Lua.LuaManager.GetNetObject(L, 1)));
                fatLabel.Clear();
                // Clear has no result, so zero values are returned to Lua.
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, (ObfuscationRuntime.StringTable.Get(807292) + count));
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetLabel(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                Unique.UIEngine.UIFatLabel fatLabel;
                fatLabel = ((Unique.UIEngine.UIFatLabel)(Lua.LuaManager.GetNetObject(L, 1)));
                UILabel obj = fatLabel.GetLabel();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, (ObfuscationRuntime.StringTable.Get(807402) + count));
            return 0;
        }
    }
}
