/*
 * Exposes Client.StageUnits.Gadget to Lua using the same pattern as the other wrappers: Register
 * lists five callable entries and nine properties and registers them with ClientStageUnit given as
 * the parent type. Each callback takes the Lua state, reads arguments by stack slot with the
 * receiver in slot 1, calls the Gadget member and returns the number of values it pushed. Unlike
 * For3DTouchManager, Gadget can be created from Lua with a no-argument New. Two of its properties,
 * Visible and EnableChange, also accept assignment.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {
    public class GadgetWrap {

        public GadgetWrap() {
        }

        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[]{new LuaMethod("New", New),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("ChangeState", ChangeState),
            new LuaMethod("GetCurrentStateID", GetCurrentStateID),
            new LuaMethod("GetModel", GetModel)};
            // Only Visible and EnableChange pass a setter; the other seven pass null and so have
            // no assignment callback.
            LuaField[] fields = new LuaField[]{new LuaField("type", get_type, null),
            new LuaField("FixedInteractRadiusSquared", get_FixedInteractRadiusSquared, null),
            new LuaField("IsInteractive", get_IsInteractive, null),
            new LuaField("IsInInteractiveState", get_IsInInteractiveState, null),
            new LuaField("TitleHeight", get_TitleHeight, null),
            new LuaField("Visible", get_Visible, set_Visible),
            new LuaField("EnableChange", get_EnableChange, set_EnableChange),
            new LuaField("Descriptor", get_Descriptor, null),
            new LuaField("Template", get_Template, null)};
            // The last argument names ClientStageUnit as the parent type, where
            // For3DTouchManagerWrap passes object.
            LuaManager.RegisterLib(L, "Client.StageUnits.Gadget", typeof(Client.StageUnits.Gadget), methods, fields, typeof(Client.StageUnits.ClientStageUnit));
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Only an argument-free call constructs a Gadget; New(x) for any x raises an error
            // ending in the count, e.g. ...Gadget.New1.
            if (count == 0) {
                Client.StageUnits.Gadget obj = new Client.StageUnits.Gadget();
                LuaManager.Push(L, obj);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.StageUnits.Gadget.New" + count);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Client.StageUnits.Gadget));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int ChangeState(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Chooses between two ChangeState overloads by the second value's type. CheckTypes
            // starts at slot 1, matching the receiver against Gadget and slot 2 against int, so
            // g:ChangeState(3) runs the int overload.
            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(Client.StageUnits.Gadget), typeof(int))) {
                Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)LuaManager.GetNetObject(L, 1);
                int arg0 = (int)LuaManager.GetNumber(L, 2);
                obj.ChangeState(arg0);
                return 0;
            } else if (count == 2) {
                Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)LuaManager.GetNetObject(L, 1);
                bool arg0 = LuaManager.GetBoolean(L, 2);
                obj.ChangeState(arg0);
                return 0;
            } else {
                // Counts other than 2 reach the error, e.g. g:ChangeState() has count 1 and
                // reports ...ChangeState1.
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.Gadget.ChangeState" + count);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetCurrentStateID(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)LuaManager.GetNetObject(L, 1);
                int o = obj.GetCurrentStateID();
                // The int state id is pushed as a Lua number with lua_pushnumber rather than
                // through the generic Push.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.Gadget.GetCurrentStateID" + count);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetModel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)LuaManager.GetNetObject(L, 1);
                Unique.Model o = obj.GetModel();
                // The Unique.Model result goes back through the generic LuaManager.Push, so Lua
                // receives whatever object Push builds for it.
                LuaManager.Push(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.Gadget.GetModel" + count);
            }
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_type(IntPtr L) {
            // Getters share one shape: fetch slot 1 with GetLuaObject, raise a Lua error naming
            // the field when it is nil, cast to Gadget, push the value and report one result.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index type on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            LuaManager.Push(L, obj.type);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_FixedInteractRadiusSquared(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index FixedInteractRadiusSquared on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            LuaManager.Push(L, obj.FixedInteractRadiusSquared);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_IsInteractive(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index IsInteractive on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            LuaManager.Push(L, obj.IsInteractive);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_IsInInteractiveState(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index IsInInteractiveState on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            LuaManager.Push(L, obj.IsInInteractiveState);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_TitleHeight(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index TitleHeight on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            LuaManager.Push(L, obj.TitleHeight);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Visible(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index Visible on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            LuaManager.Push(L, obj.Visible);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_Visible(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index Visible on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            obj.Visible = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_EnableChange(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index EnableChange on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            LuaManager.Push(L, obj.EnableChange);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_EnableChange(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index EnableChange on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            obj.EnableChange = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Descriptor(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index Descriptor on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            // Descriptor is handed to Push without any conversion in this wrapper, as is Template
            // below.
            LuaManager.Push(L, obj.Descriptor);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Template(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index Template on a nil value");
            }
            Client.StageUnits.Gadget obj = (Client.StageUnits.Gadget)o;
            LuaManager.Push(L, obj.Template);
            return 1;
        }
    }
}
