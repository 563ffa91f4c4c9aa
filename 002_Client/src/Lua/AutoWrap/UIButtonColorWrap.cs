/*
 * Exposes UIButtonColor to Lua. Register builds a method table and a field table, binds each entry
 * to a static callback below, and passes both to LuaManager.RegisterLib. Every callback receives
 * the Lua state pointer, reads its arguments from the Lua stack, and returns the number of values
 * it pushed. Method callbacks check for an exact argument count and raise a Lua error that
 * includes the count when it does not match. Field callbacks take the target object from slot 1.
 * UIButtonColor.State values cross the boundary as plain integers in both directions.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class UIButtonColorWrap
	{
		/// <summary>
		/// The constructor is empty and nothing here keeps instance state, so no instance is ever
		/// needed; all binding work lives in the static members.
		/// </summary>
		public UIButtonColorWrap()
		{
		}

		/// <summary>
		/// Lua code cannot reach UIButtonColor until this runs against a live Lua state. Each entry
		/// pairs a name string, fetched by a numeric index, with the callback it exposes.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[] 
			{
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772036), GetButtonEnabledEx),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772076), GetStateEx),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772100), ResetDefaultColor),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772138), SetButtonEnabledEx),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772178), SetState),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772198), SetStateEx),
				new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772222), UpdateColor),
			};

			// All eleven field entries supply both a getter and a setter, so every field listed
			// here can be read and assigned from Lua.
			LuaField[] fields = new LuaField[] 
			{
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772248), get_tweenTarget, set_tweenTarget),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772274), get_hover, set_hover),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(108506), get_pressed, set_pressed),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772288), get_disabledColor, set_disabledColor),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772318), get_duration, set_duration),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772338), get_applySubTweenTarget, set_applySubTweenTarget),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772380), get_applyButtonColorToLabel, set_applyButtonColorToLabel),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(295932), get_state, set_state),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772430), get_defaultColor, set_defaultColor),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772458), get_IsChangeColor, set_IsChangeColor),
				new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772488), get_isEnabled, set_isEnabled),
			};

			// Registers the library under its own looked-up name, with the two tables and the
			// wrapped type, and passes UIWidgetContainer as the final type argument.
			LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772510), typeof(UIButtonColor), methods, fields, typeof(UIWidgetContainer));
		}

		/// <summary>
		/// The attribute marks the static method as a native callback so the Lua runtime can invoke
		/// it under ahead-of-time compilation; every callback in this class carries it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// lua_gettop returns the number of arguments Lua passed, and only a call with zero
			// arguments constructs an object.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UIButtonColor obj = new UIButtonColor();
				LuaManager.Push(L, obj);
				// Returning 1 tells Lua that exactly one result, the new object, is on the stack.
				return 1;
			}
			else
			{
				// Any other count raises a Lua error whose message ends with that count; for
				// example, New(x) reports 1.
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772540) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type of UIButtonColor so Lua can obtain the reflected type without
			// having an instance.
			LuaManager.Push(L, typeof(UIButtonColor));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetButtonEnabledEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The button is the only argument. The result comes from the ExtendedUIButtonColor
			// helper rather than from a member of UIButtonColor.
			if (count == 1)
			{
				// If slot 1 holds an object of another type, this cast throws
				// InvalidCastException.
				UIButtonColor b = (UIButtonColor)LuaManager.GetNetObject(L, 1);
				bool o = Unique.UIEngine.ExtendedUIButtonColor.GetButtonEnabledEx(b);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772652) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetStateEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UIButtonColor b = (UIButtonColor)LuaManager.GetNetObject(L, 1);
				UIButtonColor.State o = Unique.UIEngine.ExtendedUIButtonColor.GetStateEx(b);
				// The enum is pushed as its underlying integer, which is the same encoding that
				// SetState, SetStateEx and set_state accept.
				LuaDLL.lua_pushnumber(L, (int)o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772794) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ResetDefaultColor(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Unlike the Ex callbacks, this one and UpdateColor call instance methods on the
				// button directly.
				UIButtonColor b = (UIButtonColor)LuaManager.GetNetObject(L, 1);
				b.ResetDefaultColor();
				// Returns 0 because the call produces no Lua results.
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(772920) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetButtonEnabledEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Expects the button in slot 1 and the enabled flag in slot 2.
			if (count == 2)
			{
				UIButtonColor b = (UIButtonColor)LuaManager.GetNetObject(L, 1);
				bool flag = LuaManager.GetBoolean(L, 2);
				Unique.UIEngine.ExtendedUIButtonColor.SetButtonEnabledEx(b, flag);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773060) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetState(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Expects three arguments in this order: the button, the state number and the instant
			// flag.
			if (count == 3)
			{
				UIButtonColor b = (UIButtonColor)LuaManager.GetNetObject(L, 1);
				// The number is first cast to int, which truncates toward zero, so 2.7 becomes 2.
				// It is then cast to State with no range check, so an integer that matches no
				// defined member still passes through.
				UIButtonColor.State state = (UIButtonColor.State)(int)LuaManager.GetNumber(L, 2);
				bool instant = LuaManager.GetBoolean(L, 3);
				b.SetState(state, instant);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773202) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetStateEx(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Takes the same three arguments, with the same conversion, as SetState.
			if (count == 3)
			{
				UIButtonColor b = (UIButtonColor)LuaManager.GetNetObject(L, 1);
				UIButtonColor.State state = (UIButtonColor.State)(int)LuaManager.GetNumber(L, 2);
				bool instant = LuaManager.GetBoolean(L, 3);
				// Sends the call to the extension helper instead of the instance method SetState.
				Unique.UIEngine.ExtendedUIButtonColor.SetStateEx(b, state, instant);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773324) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int UpdateColor(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UIButtonColor b = (UIButtonColor)LuaManager.GetNetObject(L, 1);
				// The flag in slot 2 is passed unchanged to UpdateColor.
				bool instant = LuaManager.GetBoolean(L, 2);
				b.UpdateColor(instant);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773450) + count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_tweenTarget(IntPtr L)
		{
			// Field getters fetch the target with GetLuaObject instead of GetNetObject and report
			// a null target with a Lua error.
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773578));
			}

			// An object of another type in slot 1 makes this cast throw InvalidCastException.
			UIButtonColor b = (UIButtonColor)o;
			LuaManager.Push(L, b.tweenTarget);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_tweenTarget(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773664));
			}

			UIButtonColor b = (UIButtonColor)o;
			// Like every setter in this class, this one reads the new value from slot 3 and never
			// reads slot 2. A value of a type other than GameObject makes the cast throw
			// InvalidCastException.
			b.tweenTarget = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_hover(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773750));
			}

			UIButtonColor b = (UIButtonColor)o;
			// Pushes the hover color. The pressed, disabled and default colors below follow the
			// same pattern.
			LuaManager.Push(L, b.hover);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_hover(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773824));
			}

			UIButtonColor b = (UIButtonColor)o;
			// GetColor converts the Lua value in slot 3 into a Color before it is stored.
			b.hover = LuaManager.GetColor(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_pressed(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773898));
			}

			UIButtonColor b = (UIButtonColor)o;
			LuaManager.Push(L, b.pressed);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_pressed(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(773976));
			}

			UIButtonColor b = (UIButtonColor)o;
			b.pressed = LuaManager.GetColor(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_disabledColor(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774054));
			}

			UIButtonColor b = (UIButtonColor)o;
			LuaManager.Push(L, b.disabledColor);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_disabledColor(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774144));
			}

			UIButtonColor b = (UIButtonColor)o;
			b.disabledColor = LuaManager.GetColor(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_duration(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774234));
			}

			UIButtonColor b = (UIButtonColor)o;
			// The duration is pushed as a number, and set_duration narrows the incoming value back
			// to float.
			LuaManager.Push(L, b.duration);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_duration(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774314));
			}

			UIButtonColor b = (UIButtonColor)o;
			// The Lua number is narrowed to float before it is assigned, so precision beyond float
			// range is lost.
			b.duration = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_applySubTweenTarget(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774394));
			}

			UIButtonColor b = (UIButtonColor)o;
			LuaManager.Push(L, b.applySubTweenTarget);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_applySubTweenTarget(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774496));
			}

			UIButtonColor b = (UIButtonColor)o;
			// GetBoolean converts slot 3 before it is stored. The other boolean setters below use
			// the same conversion.
			b.applySubTweenTarget = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_applyButtonColorToLabel(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774598));
			}

			UIButtonColor b = (UIButtonColor)o;
			LuaManager.Push(L, b.applyButtonColorToLabel);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_applyButtonColorToLabel(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774708));
			}

			UIButtonColor b = (UIButtonColor)o;
			b.applyButtonColorToLabel = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_state(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(297080));
			}

			UIButtonColor b = (UIButtonColor)o;
			// The state is cast to int so that Lua sees the same numeric encoding it sends back
			// through set_state.
			LuaManager.Push(L, (int)b.state);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_state(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774818));
			}

			UIButtonColor b = (UIButtonColor)o;
			// Uses the same conversion as SetState: 1.9 stores State value 1, and no range check
			// is made.
			b.state = (UIButtonColor.State)(int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_defaultColor(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774892));
			}

			UIButtonColor b = (UIButtonColor)o;
			LuaManager.Push(L, b.defaultColor);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_defaultColor(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(774980));
			}

			UIButtonColor b = (UIButtonColor)o;
			// Assigning defaultColor only stores the value. Any visible change depends on
			// UIButtonColor's own methods, such as UpdateColor or ResetDefaultColor, which Lua can
			// call separately.
			b.defaultColor = LuaManager.GetColor(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_IsChangeColor(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(775068));
			}

			UIButtonColor b = (UIButtonColor)o;
			// Pushes the IsChangeColor flag, which Lua reads as a boolean.
			LuaManager.Push(L, b.IsChangeColor);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_IsChangeColor(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(775158));
			}

			UIButtonColor b = (UIButtonColor)o;
			b.IsChangeColor = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_isEnabled(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(775248));
			}

			UIButtonColor b = (UIButtonColor)o;
			// Reads isEnabled straight from the button. GetButtonEnabledEx, by contrast, goes
			// through the extension helper.
			LuaManager.Push(L, b.isEnabled);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int set_isEnabled(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
				LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(775330));
			}

			UIButtonColor b = (UIButtonColor)o;
			// Writes isEnabled straight to the button. SetButtonEnabledEx, by contrast, goes
			// through the extension helper.
			b.isEnabled = LuaManager.GetBoolean(L, 3);
			return 0;
		}
	}
}
