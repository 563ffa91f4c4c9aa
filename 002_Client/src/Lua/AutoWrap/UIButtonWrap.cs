/*
 * Lets Lua scripts create and drive UIButton objects by registering native callbacks under the Lua
 * name "UIButton". Register collects two tables, named methods and field accessor pairs, and hands
 * them to LuaManager.RegisterLib. Each callback reads its arguments from the Lua stack of L,
 * converts them through LuaManager, and calls either a UIButton member or a static helper on
 * Unique.UIEngine.ExtendedUIButton. It then pushes any result and returns how many values it
 * pushed. Method callbacks accept only one exact argument count. Field setters take their new
 * value from stack slot 3, not slot 2.
 */
using System;
using System.Collections.Generic;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Stateless bridge class: every callback is static and works only on the objects it finds on
	/// the Lua stack, so nothing is kept between calls.
	/// </summary>
	public class UIButtonWrap
	{
		//构造函数
		public UIButtonWrap()
		{
		}
		/// <summary>
		/// Must run once per Lua state before any script indexes UIButton; until then none of the
		/// names below exist on the Lua side.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// The string in each entry is the name Lua code uses, and the delegate is the callback
			// run for it. The two must stay paired, because renaming only the string changes the
			// script API without touching the C# side.
			LuaMethod[] methods = new LuaMethod[]
			{
                new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetAlpha", GetAlpha),
				new LuaMethod("GetButtonPressedColor", GetButtonPressedColor),
				new LuaMethod("GetColor", GetColor),
				new LuaMethod("SetAlpha", SetAlpha),
				new LuaMethod("SetButtonGray", SetButtonGray),
				new LuaMethod("SetButtonPressedColor", SetButtonPressedColor),
				new LuaMethod("SetButtonWhite", SetButtonWhite),
				new LuaMethod("SetColor", SetColor),
				new LuaMethod("SetDisabledSpriteEx", SetDisabledSpriteEx),
				new LuaMethod("SetHoverSpriteEx", SetHoverSpriteEx),
				new LuaMethod("SetNormalSpriteEx", SetNormalSpriteEx),
				new LuaMethod("SetPressedSpriteEx", SetPressedSpriteEx),
				new LuaMethod("SetState", SetState),
				new LuaMethod("SetTweenTargetActiveEx", SetTweenTargetActiveEx),
				new LuaMethod("SetTweenTargetEx", SetTweenTargetEx),
			};

			// Each entry binds one readable and writable member of UIButton to a getter and a
			// setter callback. current is the only one backed by a static member; the rest work on
			// the button instance found at stack slot 1.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("current", get_current, set_current),
				new LuaField("dragHighlight", get_dragHighlight, set_dragHighlight),
				new LuaField("hoverSprite", get_hoverSprite, set_hoverSprite),
				new LuaField("pressedSprite", get_pressedSprite, set_pressedSprite),
				new LuaField("disabledSprite", get_disabledSprite, set_disabledSprite),
				new LuaField("hoverSprite2D", get_hoverSprite2D, set_hoverSprite2D),
				new LuaField("pressedSprite2D", get_pressedSprite2D, set_pressedSprite2D),
				new LuaField("disabledSprite2D", get_disabledSprite2D, set_disabledSprite2D),
				new LuaField("pixelSnap", get_pixelSnap, set_pixelSnap),
				new LuaField("onClick", get_onClick, set_onClick),
				new LuaField("audioName", get_audioName, set_audioName),
				new LuaField("isEnabled", get_isEnabled, set_isEnabled),
				new LuaField("normalSprite", get_normalSprite, set_normalSprite),
				new LuaField("normalSprite2D", get_normalSprite2D, set_normalSprite2D),
			};

			// UIButtonColor is passed as an extra type alongside UIButton. SetState below reads
			// its State enum from a number.
			LuaManager.RegisterLib(L, "UIButton", typeof(UIButton), methods, fields, typeof(UIButtonColor));
		}

        /// <summary>
        /// The attribute marks these static methods as callable from native Lua code through the
        /// LuaCSFunction delegate type, which ahead-of-time compiled Mono builds need for reverse
        /// callbacks.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // lua_gettop gives the number of values on the stack for this call, which is the
            // argument count. It is 0 for UIButton.New().
            int count = LuaDLL.lua_gettop(L);

            // Any argument at all is rejected. UIButton.New(x) falls through to the error below
            // with argc = 1.
            if (count == 0)
            {
                UIButton obj = new UIButton();
                // The new object is handed to LuaManager so Lua receives a reference to it. The
                // return value 1 tells Lua that exactly one result was pushed.
                LuaManager.Push(L, obj);
                return 1;
            }

            // The message carries the received count so a script author can see the mismatch. The
            // return 0 after it only completes the C# method once the Lua error has been raised.
            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.New, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type of UIButton rather than an instance. No argument count is
            // checked, so any arguments passed are ignored.
            LuaManager.Push(L, typeof(UIButton));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetAlpha(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // With colon syntax, btn:GetAlpha() puts btn at slot 1, so count is 1. A plain
            // UIButton.GetAlpha() with no button gives count 0 and raises the error.
            if (count == 1)
            {
                // The explicit cast lets a null result through but throws InvalidCastException if
                // slot 1 holds some other managed type.
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                float o = Unique.UIEngine.ExtendedUIButton.GetAlpha(arg0);
                // The float alpha is widened to a Lua number. For example, 0.5f arrives in Lua as
                // 0.5.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.GetAlpha, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetButtonPressedColor(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                UnityEngine.Color o = Unique.UIEngine.ExtendedUIButton.GetButtonPressedColor(arg0);
                // Color is a struct, so it goes through the general LuaManager.Push path instead
                // of lua_pushnumber.
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.GetButtonPressedColor, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetColor(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                UnityEngine.Color o = Unique.UIEngine.ExtendedUIButton.GetColor(arg0);
                // Same shape as GetButtonPressedColor: one button in, one Color out, with the work
                // done by the ExtendedUIButton helper.
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.GetColor, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetAlpha(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // btn:SetAlpha(0.5) arrives as count 2, with the button at slot 1 and 0.5 at slot 2.
            if (count == 2)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                // Lua numbers are read as double and narrowed to float here. Digits beyond float
                // precision are dropped, so 0.1 is stored as about 0.100000001.
                float arg1 = (float)LuaManager.GetNumber(L, 2);
                Unique.UIEngine.ExtendedUIButton.SetAlpha(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetAlpha, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetButtonGray(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Takes only the button. Whatever gray means is decided entirely inside
            // ExtendedUIButton.SetButtonGray, and nothing is returned to Lua.
            if (count == 1)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                Unique.UIEngine.ExtendedUIButton.SetButtonGray(arg0);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetButtonGray, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetButtonPressedColor(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                // The colour at slot 2 is converted by LuaManager.GetColor. Its accepted Lua shape
                // is whatever that converter supports.
                UnityEngine.Color arg1 = LuaManager.GetColor(L, 2);
                Unique.UIEngine.ExtendedUIButton.SetButtonPressedColor(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetButtonPressedColor, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetButtonWhite(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                // Counterpart to SetButtonGray with the same single-argument contract and no
                // result.
                Unique.UIEngine.ExtendedUIButton.SetButtonWhite(arg0);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetButtonWhite, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetColor(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                // Mirrors SetButtonPressedColor but forwards to ExtendedUIButton.SetColor, the
                // setter matching GetColor above.
                UnityEngine.Color arg1 = LuaManager.GetColor(L, 2);
                Unique.UIEngine.ExtendedUIButton.SetColor(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetColor, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetDisabledSpriteEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                // The second argument is read as a string and passed to the helper unchanged. The
                // same holds for the other three Set*SpriteEx wrappers.
                string arg1 = LuaManager.GetString(L, 2);
                Unique.UIEngine.ExtendedUIButton.SetDisabledSpriteEx(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetDisabledSpriteEx, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetHoverSpriteEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                string arg1 = LuaManager.GetString(L, 2);
                // Same two-argument pattern as SetDisabledSpriteEx, targeting the hover state.
                Unique.UIEngine.ExtendedUIButton.SetHoverSpriteEx(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetHoverSpriteEx, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetNormalSpriteEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                string arg1 = LuaManager.GetString(L, 2);
                // Same two-argument pattern, targeting the normal state.
                Unique.UIEngine.ExtendedUIButton.SetNormalSpriteEx(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetNormalSpriteEx, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetPressedSpriteEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                string arg1 = LuaManager.GetString(L, 2);
                // Same two-argument pattern, targeting the pressed state.
                Unique.UIEngine.ExtendedUIButton.SetPressedSpriteEx(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetPressedSpriteEx, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetState(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Three values are required: the button, the state number and the bool.
            // btn:SetState(1, true) gives count 3.
            if (count == 3)
            {
                UIButton obj = (UIButton)LuaManager.GetNetObject(L, 1);
                // The Lua number is truncated to int first, so 2.9 becomes 2 and then State value
                // 2. The enum cast does not require the integer to name a declared State member.
                UIButtonColor.State arg0 = (UIButtonColor.State)(int)LuaManager.GetNumber(L, 2);
                bool arg1 = LuaManager.GetBoolean(L, 3);
                // Unlike most wrappers here, this one calls the instance method on UIButton
                // directly instead of an ExtendedUIButton helper.
                obj.SetState(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetState, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetTweenTargetActiveEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                // The flag is read with LuaManager.GetBoolean and passed straight to the helper
                // along with the button.
                bool arg1 = LuaManager.GetBoolean(L, 2);
                Unique.UIEngine.ExtendedUIButton.SetTweenTargetActiveEx(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetTweenTargetActiveEx, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetTweenTargetEx(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UIButton arg0 = (UIButton)LuaManager.GetNetObject(L, 1);
                // Slot 2 must hold a GameObject reference; a different managed type fails the
                // cast. A nil value is only meaningful if GetNetObject maps it to null.
                UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 2);
                Unique.UIEngine.ExtendedUIButton.SetTweenTargetEx(arg0, arg1);
                return 0;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: UIButton.SetTweenTargetEx, argc = " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_current(IntPtr L)
        {
            // Reads the static UIButton.current, so it needs no instance and performs no nil
            // check.
            LuaManager.Push(L, UIButton.current);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_current(IntPtr L)
        {
            // The value is taken from slot 3 like every other field setter, and it replaces the
            // single static reference shared by all buttons.
            UIButton.current = (UIButton)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_dragHighlight(IntPtr L)
        {
            // Field accessors fetch the target with GetLuaObject rather than GetNetObject, and
            // check the result for null before using it.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                // A nil receiver is reported with the field name so the Lua error points at the
                // failing access. The code after this call assumes it does not return.
                LuaDLL.luaL_error(L, "attempt to index dragHighlight on a nil value");
            }

            // The cast happens only after the null check, so a non-button object at slot 1 throws
            // InvalidCastException instead of producing the Lua error.
            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.dragHighlight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_dragHighlight(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index dragHighlight on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Slot 3 holds the assigned value. In btn.dragHighlight = true, the button is at slot
            // 1 and true at slot 3, and slot 2 is never read.
            obj.dragHighlight = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_hoverSprite(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index hoverSprite on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.hoverSprite);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_hoverSprite(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index hoverSprite on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Stores the string as-is, replacing the previous hover sprite name.
            obj.hoverSprite = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_pressedSprite(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pressedSprite on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.pressedSprite);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_pressedSprite(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pressedSprite on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Same string assignment as hoverSprite, for the pressed state.
            obj.pressedSprite = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_disabledSprite(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index disabledSprite on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.disabledSprite);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_disabledSprite(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index disabledSprite on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Same string assignment, for the disabled state.
            obj.disabledSprite = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_hoverSprite2D(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index hoverSprite2D on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.hoverSprite2D);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_hoverSprite2D(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index hoverSprite2D on a nil value");
            }

            UIButton obj = (UIButton)o;
            // The 2D variants take a Sprite object instead of a name. A value of another managed
            // type makes the cast throw.
            obj.hoverSprite2D = (UnityEngine.Sprite)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_pressedSprite2D(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pressedSprite2D on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.pressedSprite2D);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_pressedSprite2D(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pressedSprite2D on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Same Sprite assignment as hoverSprite2D, for the pressed state.
            obj.pressedSprite2D = (UnityEngine.Sprite)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_disabledSprite2D(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index disabledSprite2D on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.disabledSprite2D);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_disabledSprite2D(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index disabledSprite2D on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Same Sprite assignment, for the disabled state.
            obj.disabledSprite2D = (UnityEngine.Sprite)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_pixelSnap(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pixelSnap on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.pixelSnap);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_pixelSnap(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pixelSnap on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Boolean read from slot 3, following the same pattern as dragHighlight.
            obj.pixelSnap = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_onClick(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
            }

            UIButton obj = (UIButton)o;
            // onClick is a List<EventDelegate>, and it is pushed through the generic overload with
            // EventDelegate as the element type. Lua therefore receives the list itself, not a
            // single delegate.
            LuaManager.Push<EventDelegate>(L, obj.onClick);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_onClick(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Assigning replaces the whole list rather than adding to it. To keep existing
            // handlers, Lua must read the list, change it, and assign it back.
            obj.onClick = (List<EventDelegate>)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_audioName(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index audioName on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.audioName);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_audioName(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index audioName on a nil value");
            }

            UIButton obj = (UIButton)o;
            // The string read from slot 3 becomes the button's audioName.
            obj.audioName = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_isEnabled(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isEnabled on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.isEnabled);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_isEnabled(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isEnabled on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Goes through the isEnabled member, so any logic UIButton attaches to enabling or
            // disabling runs on assignment.
            obj.isEnabled = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_normalSprite(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index normalSprite on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.normalSprite);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_normalSprite(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index normalSprite on a nil value");
            }

            UIButton obj = (UIButton)o;
            // String assignment for the normal state, the counterpart of SetNormalSpriteEx, which
            // goes through the helper instead.
            obj.normalSprite = LuaManager.GetString(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_normalSprite2D(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index normalSprite2D on a nil value");
            }

            UIButton obj = (UIButton)o;
            LuaManager.Push(L, obj.normalSprite2D);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_normalSprite2D(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index normalSprite2D on a nil value");
            }

            UIButton obj = (UIButton)o;
            // Last of the Sprite-object setters, for the normal state. Like the others it replaces
            // the reference stored on this button only.
            obj.normalSprite2D = (UnityEngine.Sprite)LuaManager.GetNetObject(L, 3);
            return 0;
        }

	}
}
