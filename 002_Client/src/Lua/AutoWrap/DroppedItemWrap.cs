/*
 * Exposes the loot type Unique.Loot.DroppedItem to Lua scripts through static callbacks that read
 * arguments from the Lua stack, call the matching C# member and push any result back. Register
 * must run first: it binds each callback to a Lua-visible name and hands both tables to
 * LuaManager.RegisterLib. Instance methods expect the DroppedItem in stack slot 1, so every
 * argument count includes that object. Four static values are shared by all DroppedItem instances
 * and are read and written through get_/set_ pairs. The instance properties are exposed read-only.
 */
using Unique.Loot;
using System;

using LuaInterface;
using Lua;
using UnityEngine;

namespace Lua.AutoWrap {
    public class DroppedItemWrap {
        public DroppedItemWrap() {

        }
        /// <summary>
        /// Builds the method and field tables and registers them under the Lua name
        /// "Unique.Loot.DroppedItem", passing Unique.TransformObject to RegisterLib as the base
        /// type. Each LuaMethod string is the name Lua code calls, so renaming an entry changes the
        /// script-facing API even if the C# callback keeps its name.
        /// </summary>
        public  static void Register(IntPtr L) {
            // Methods reachable from Lua; each entry pairs the script-side name with the callback
            // below that does the stack work.
            LuaMethod[] funcs = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("ApplyPosition", ApplyPosition),
                new LuaMethod("Destroy", Destroy),
                new LuaMethod("GetBounds", GetBounds),
                new LuaMethod("GetTargetWorldPosition", GetTargetWorldPosition),
                new LuaMethod("OnPickedUp", OnPickedUp),
                new LuaMethod("SetAutoPickGFXPath", SetAutoPickGFXPath),
                new LuaMethod("SetDropSoundEnable", SetDropSoundEnable),
                new LuaMethod("SetModel", SetModel),
                new LuaMethod("SetOffset", SetOffset),
                new LuaMethod("SetPickSoundEnable", SetPickSoundEnable),
                new LuaMethod("SetTargetWorldPosition", SetTargetWorldPosition),
                new LuaMethod("StartAnimation", StartAnimation),
                new LuaMethod("StartAutoPickAnimation", StartAutoPickAnimation),
                new LuaMethod("Tick", Tick),
			};

            // Field accessors; the first four pairs act on static members of DroppedItem, so a
            // write from any script affects every dropped item. The rest pass null as the setter,
            // so only a getter is registered for them.
            LuaField[] fields = new LuaField[] {
                new LuaField("canPickTime", get_canPickTime, set_canPickTime),
                new LuaField("v", get_v, set_v),
                new LuaField("g", get_g, set_g),
                new LuaField("t", get_t, set_t),
                new LuaField("DropID", get_DropID, null),
                new LuaField("DroppedItemID", get_DroppedItemID, null),
                new LuaField("CanPick", get_CanPick, null),
                new LuaField("Money", get_Money, null),
                new LuaField("MoneyLevel", get_MoneyLevel, null),
                new LuaField("ItemID", get_ItemID, null),
                new LuaField("ItemCount", get_ItemCount, null),
                new LuaField("AutoPicked", get_AutoPicked, null),
                new LuaField("AutoPicking", get_AutoPicking, null),
			};

            // The string name, the reflected type and the base type all go to RegisterLib
            // together; the Lua name must match what scripts use to find the constructor and
            // members.
            LuaManager.RegisterLib(L, "Unique.Loot.DroppedItem", typeof(Unique.Loot.DroppedItem), funcs, fields, typeof(Unique.TransformObject));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // lua_gettop gives the number of arguments Lua passed, which is the only thing used to
            // pick a constructor overload.
            int count = LuaDLL.lua_gettop(L);

            // The long-typed overload is tried first and only when CheckTypes accepts Int32,
            // Int32, Int64, Int32 for slots 1 through 4; the third argument is then read as a
            // 64-bit value.
            if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(System.Int32), typeof(System.Int32), typeof(System.Int64), typeof(System.Int32))) {
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                System.Int32 arg1 = (int)LuaManager.GetNumber(L, 2);
                System.Int64 arg2 = (long)LuaManager.GetNumber(L, 3);
                System.Int32 arg3 = (int)LuaManager.GetNumber(L, 4);
                // The new object is pushed as the single return value, so the callback reports 1
                // result to Lua.
                Unique.Loot.DroppedItem obj = new Unique.Loot.DroppedItem(arg0, arg1, arg2, arg3);
                LuaManager.Push(L, obj);
                return 1;
            } else if (count == 4) {
                System.Int32 arg0 = (int)LuaManager.GetNumber(L, 1);
                System.Int32 arg1 = (int)LuaManager.GetNumber(L, 2);
                System.Int32 arg2 = (int)LuaManager.GetNumber(L, 3);
                System.Int32 arg3 = (int)LuaManager.GetNumber(L, 4);
                Unique.Loot.DroppedItem obj = new Unique.Loot.DroppedItem(arg0, arg1, arg2, arg3);
                LuaManager.Push(L, obj);
                return 1;
            } else {
                // Reached for any count other than four; luaL_error raises a Lua error carrying
                // the received count, appended to the message.
                LuaDLL.luaL_error(L, "invalid arguments to ctor method: Unique.Loot.DroppedItem.New" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            // Pushes the reflected Type object itself rather than an instance, giving scripts a
            // handle to DroppedItem's C# type.
            LuaManager.Push(L, typeof(Unique.Loot.DroppedItem));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ApplyPosition(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Expects the item plus two vectors, e.g. item:ApplyPosition(a, b) arrives as count 3
            // with the item in slot 1.
            if (count == 3) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 arg1 = LuaManager.GetVector3(L, 3);
                obj.ApplyPosition(arg0, arg1);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.ApplyPosition" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Destroy(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Only the item itself is expected; calling with extra arguments raises an error
            // instead of ignoring them.
            if (count == 1) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                obj.Destroy();
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.Destroy" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetBounds(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                // The Bounds returned by the item is pushed as one value, so Lua receives exactly
                // one result.
                UnityEngine.Bounds o = obj.GetBounds();
                LuaManager.Push(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.GetBounds" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetTargetWorldPosition(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // A getter-style method: the item in slot 1 is the only argument and the Vector3
            // result is pushed back.
            if (count == 1) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 o = obj.GetTargetWorldPosition();
                LuaManager.Push(L, o);
                return 1;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.GetTargetWorldPosition" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int OnPickedUp(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Runs the item's pickup handling; nothing is returned to Lua.
            if (count == 1) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                obj.OnPickedUp();
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.OnPickedUp" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetAutoPickGFXPath(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // The item plus three strings; each string is read from its own slot in order and
            // passed positionally, so swapping them in a script swaps them in the call.
            if (count == 4) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                System.String arg0 = LuaManager.GetString(L, 2);
                System.String arg1 = LuaManager.GetString(L, 3);
                System.String arg2 = LuaManager.GetString(L, 4);
                obj.SetAutoPickGFXPath(arg0, arg1, arg2);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.SetAutoPickGFXPath" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetDropSoundEnable(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Expects the item and one boolean, read from slot 2 by GetBoolean.
            if (count == 2) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                System.Boolean arg0 = LuaManager.GetBoolean(L, 2);
                obj.SetDropSoundEnable(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.SetDropSoundEnable" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetModel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Expects the item and one string, passed straight to SetModel.
            if (count == 2) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                System.String arg0 = LuaManager.GetString(L, 2);
                obj.SetModel(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.SetModel" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetOffset(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Four values: the item followed by three Vector3 arguments in slots 2, 3 and 4,
            // handed on in that order.
            if (count == 4) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
                UnityEngine.Vector3 arg1 = LuaManager.GetVector3(L, 3);
                UnityEngine.Vector3 arg2 = LuaManager.GetVector3(L, 4);
                obj.SetOffset(arg0, arg1, arg2);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.SetOffset" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetPickSoundEnable(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Same shape as SetDropSoundEnable: the item and a single boolean flag.
            if (count == 2) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                System.Boolean arg0 = LuaManager.GetBoolean(L, 2);
                obj.SetPickSoundEnable(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.SetPickSoundEnable" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetTargetWorldPosition(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Expects the item and one Vector3; pairs with GetTargetWorldPosition, which reads the
            // value back.
            if (count == 2) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                UnityEngine.Vector3 arg0 = LuaManager.GetVector3(L, 2);
                obj.SetTargetWorldPosition(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.SetTargetWorldPosition" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int StartAnimation(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // With only the item on the stack the wrapper supplies 0f itself, so
            // item:StartAnimation() behaves like item:StartAnimation(0).
            if (count == 1) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                obj.StartAnimation(0f);
                return 0;
            } else if (count == 2) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                System.Single arg0 = (float)LuaManager.GetNumber(L, 2);
                obj.StartAnimation(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.StartAnimation" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int StartAutoPickAnimation(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Takes no arguments besides the item and returns nothing.
            if (count == 1) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                obj.StartAutoPickAnimation();
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.StartAutoPickAnimation" + count);
            }

            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Tick(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            // Expects the item and one number, cast to float before being passed to Tick; scripts
            // that drive items must supply it on each call.
            if (count == 2) {
                Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)LuaManager.GetNetObject(L, 1);
                System.Single arg0 = (float)LuaManager.GetNumber(L, 2);
                obj.Tick(arg0);
                return 0;
            } else {
                LuaDLL.luaL_error(L, "invalid arguments to method: Unique.Loot.DroppedItem.Tick" + count);
            }

            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_canPickTime(IntPtr L) {
            // Reads the static value, so no object argument is needed and the result is the same
            // for every item.
            LuaManager.Push(L, Unique.Loot.DroppedItem.canPickTime);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_canPickTime(IntPtr L) {
            // The new value is read from stack slot 3, so the registration glue must place the
            // assigned value there; slots 1 and 2 are not read. The number is cast to float before
            // storing.
            Unique.Loot.DroppedItem.canPickTime = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_v(IntPtr L) {
            // Static getter: pushes the shared value with no instance lookup.
            LuaManager.Push(L, Unique.Loot.DroppedItem.v);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_v(IntPtr L) {
            // As with canPickTime, the assigned value comes from slot 3 and replaces the shared
            // value for all items.
            Unique.Loot.DroppedItem.v = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_g(IntPtr L) {
            // Static getter for the shared g value.
            LuaManager.Push(L, Unique.Loot.DroppedItem.g);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_g(IntPtr L) {
            // Writes the shared g value from slot 3 as a float.
            Unique.Loot.DroppedItem.g = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_t(IntPtr L) {
            // Static getter for the shared t value.
            LuaManager.Push(L, Unique.Loot.DroppedItem.t);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_t(IntPtr L) {
            // Writes the shared t value from slot 3 as a float.
            Unique.Loot.DroppedItem.t = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_DropID(IntPtr L) {
            // Instance getters fetch the target from slot 1 and raise a Lua error naming the
            // property when that slot holds no object, e.g. reading DropID on nil produces
            // "attempt to index DropID on a nil value".
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index DropID on a nil value");
            }
            Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)o;
            // The property value is pushed as the single result.
            LuaManager.Push(L, obj.DropID);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_DroppedItemID(IntPtr L) {
            // Same pattern as get_DropID: null check on slot 1, cast, then one pushed value.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index DroppedItemID on a nil value");
            }
            Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)o;
            LuaManager.Push(L, obj.DroppedItemID);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_CanPick(IntPtr L) {
            // Read-only from Lua; scripts can test the flag but cannot set it through this
            // wrapper.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index CanPick on a nil value");
            }
            Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)o;
            LuaManager.Push(L, obj.CanPick);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Money(IntPtr L) {
            // Follows the same null check and single-value push as the other instance getters.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index Money on a nil value");
            }
            Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)o;
            LuaManager.Push(L, obj.Money);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_MoneyLevel(IntPtr L) {
            // Same slot 1 lookup and nil error, naming MoneyLevel in the message.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index MoneyLevel on a nil value");
            }
            Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)o;
            LuaManager.Push(L, obj.MoneyLevel);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ItemID(IntPtr L) {
            // Same slot 1 lookup and nil error, naming ItemID in the message.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ItemID on a nil value");
            }
            Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)o;
            LuaManager.Push(L, obj.ItemID);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ItemCount(IntPtr L) {
            // Same slot 1 lookup and nil error, naming ItemCount in the message.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index ItemCount on a nil value");
            }
            Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)o;
            LuaManager.Push(L, obj.ItemCount);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AutoPicked(IntPtr L) {
            // Read-only boolean state of the item, fetched through the same lookup as the other
            // getters.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index AutoPicked on a nil value");
            }
            Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)o;
            LuaManager.Push(L, obj.AutoPicked);
            return 1;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AutoPicking(IntPtr L) {
            // Last instance getter; like AutoPicked it is read-only and errors on a nil target.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null) {
                LuaDLL.luaL_error(L, "attempt to index AutoPicking on a nil value");
            }
            Unique.Loot.DroppedItem obj = (Unique.Loot.DroppedItem)o;
            LuaManager.Push(L, obj.AutoPicking);
            return 1;
        }
	}
}
