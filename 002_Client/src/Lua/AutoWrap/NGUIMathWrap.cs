/*
 * Exposes the static NGUIMath helpers to Lua as a library registered under the name NGUIMath.
 * Register builds a list pairing each name with a callback and hands it to LuaManager.RegisterLib,
 * and Lua then invokes each callback directly. Each wrapper except New and GetClassType reads the
 * argument count with lua_gettop, picks an overload by that count (a few also use CheckTypes),
 * converts the stack values to C# types, calls NGUIMath and pushes the results. The integer each
 * callback returns is the number of values it pushed for Lua. A count that no branch accepts
 * raises a Lua error naming the method and the count, and no state is kept between calls.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;
	using UnityEngine;

	/// <summary>
	/// Used only through its static members; the shown code never creates an instance, so the empty
	/// constructor plays no part in registration.
	/// </summary>
	public class NGUIMathWrap
	{
		public NGUIMathWrap()
		{
		}

		/// <summary>
		/// Must run on a live Lua state before Lua code can reach any NGUIMath function. The string
		/// in each LuaMethod is the name Lua sees, so renaming one changes the Lua API while the C#
		/// target stays the same.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each entry pairs a Lua name with one of the static callbacks below; a callback left
			// out of this array cannot be called from Lua, even though it compiles.
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("AdjustByDPI", AdjustByDPI),
				new LuaMethod("AdjustWidget", AdjustWidget),
				new LuaMethod("CalculateAbsoluteWidgetBounds", CalculateAbsoluteWidgetBounds),
				new LuaMethod("CalculateRelativeWidgetBounds", CalculateRelativeWidgetBounds),
				new LuaMethod("ClampIndex", ClampIndex),
				new LuaMethod("ColorToInt", ColorToInt),
				new LuaMethod("ConstrainRect", ConstrainRect),
				new LuaMethod("ConvertToPixels", ConvertToPixels),
				new LuaMethod("ConvertToTexCoords", ConvertToTexCoords),
				new LuaMethod("DecimalToHex24", DecimalToHex24),
				new LuaMethod("DecimalToHex32", DecimalToHex32),
				new LuaMethod("DecimalToHex8", DecimalToHex8),
				new LuaMethod("DecimalToHexChar", DecimalToHexChar),
				new LuaMethod("DistanceToRectangle", DistanceToRectangle),
				new LuaMethod("GetPivot", GetPivot),
				new LuaMethod("GetPivotOffset", GetPivotOffset),
				new LuaMethod("HexToColor", HexToColor),
				new LuaMethod("HexToDecimal", HexToDecimal),
				new LuaMethod("IntToBinary", IntToBinary),
				new LuaMethod("IntToColor", IntToColor),
				new LuaMethod("Lerp", Lerp),
				new LuaMethod("MakePixelPerfect", MakePixelPerfect),
				new LuaMethod("MoveRect", MoveRect),
				new LuaMethod("MoveWidget", MoveWidget),
				new LuaMethod("OverlayPosition", OverlayPosition),
				new LuaMethod("RepeatIndex", RepeatIndex),
				new LuaMethod("ResizeWidget", ResizeWidget),
				new LuaMethod("RotateTowards", RotateTowards),
				new LuaMethod("ScreenToParentPixels", ScreenToParentPixels),
				new LuaMethod("ScreenToPixels", ScreenToPixels),
				new LuaMethod("SpringDampen", SpringDampen),
				new LuaMethod("SpringLerp", SpringLerp),
				new LuaMethod("WorldToLocalPoint", WorldToLocalPoint),
				new LuaMethod("Wrap01", Wrap01),
				new LuaMethod("WrapAngle", WrapAngle),
			};
			// Left empty, so the library exposes methods only and no values are mirrored as
			// fields.
			LuaField[] fields = new LuaField[]
			{
			};
			// Passes the Lua-visible name, the wrapped type, both lists and typeof(object) as the
			// last type argument.
			LuaManager.RegisterLib(L, "NGUIMath", typeof(NGUIMath), methods, fields, typeof(object));
		}

		/// <summary>
		/// The attribute marks a static method that native code calls back into, which AOT builds
		/// such as IL2CPP need for every method handed to the Lua C library as a function pointer.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// luaL_error raises a Lua error and does not return normally, so the return 0 after it
			// here and in every wrapper only satisfies the C# compiler.
			LuaDLL.luaL_error(L, "NGUIMath class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object for NGUIMath as the single result and ignores any
			// arguments passed.
			LuaManager.Push(L, typeof(NGUIMath));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int AdjustByDPI(IntPtr L)
		{
			// In a fresh call frame the stack holds only the arguments, so lua_gettop is the
			// argument count; the count is the only thing that selects a branch here.
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				// GetNumber yields a double; the float cast rounds to single precision, so 0.1
				// becomes about 0.100000001 before NGUIMath sees it.
				float f1 = (float)LuaManager.GetNumber(L, 1);
				int o = NGUIMath.AdjustByDPI(f1);
				// An int widens exactly to a Lua number, so the result reaches Lua without
				// rounding.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.AdjustByDPI, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int AdjustWidget(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Overloads differ only by count: 5 is the widget plus four floats, 7 adds two ints
			// and 9 adds four. A call with 6 or 8 arguments matches no branch and errors.
			if ( 5 == count )
			{
				UIWidget uIWidget;
				uIWidget = (UIWidget)LuaManager.GetNetObject(L, 1);
				float f1 = (float)LuaManager.GetNumber(L, 2);
				float f2 = (float)LuaManager.GetNumber(L, 3);
				float f3 = (float)LuaManager.GetNumber(L, 4);
				float f4 = (float)LuaManager.GetNumber(L, 5);
				NGUIMath.AdjustWidget(uIWidget, f1, f2, f3, f4);
				// Nothing is pushed, so the Lua call returns no values.
				return 0;
			}
			else if ( 7 == count )
			{
				UIWidget uIWidget;
				uIWidget = (UIWidget)LuaManager.GetNetObject(L, 1);
				float f1 = (float)LuaManager.GetNumber(L, 2);
				float f2 = (float)LuaManager.GetNumber(L, 3);
				float f3 = (float)LuaManager.GetNumber(L, 4);
				float f4 = (float)LuaManager.GetNumber(L, 5);
				// The int cast truncates toward zero: 3.9 becomes 3 and -3.9 becomes -3, so
				// callers should pass whole numbers.
				int i1 = (int)LuaManager.GetNumber(L, 6);
				int i2 = (int)LuaManager.GetNumber(L, 7);
				NGUIMath.AdjustWidget(uIWidget, f1, f2, f3, f4, i1, i2);
				return 0;
			}
			else if ( 9 == count )
			{
				UIWidget uIWidget;
				uIWidget = (UIWidget)LuaManager.GetNetObject(L, 1);
				float f1 = (float)LuaManager.GetNumber(L, 2);
				float f2 = (float)LuaManager.GetNumber(L, 3);
				float f3 = (float)LuaManager.GetNumber(L, 4);
				float f4 = (float)LuaManager.GetNumber(L, 5);
				int i1 = (int)LuaManager.GetNumber(L, 6);
				int i2 = (int)LuaManager.GetNumber(L, 7);
				int i3 = (int)LuaManager.GetNumber(L, 8);
				int i4 = (int)LuaManager.GetNumber(L, 9);
				NGUIMath.AdjustWidget(uIWidget, f1, f2, f3, f4, i1, i2, i3, i4);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.AdjustWidget, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CalculateAbsoluteWidgetBounds(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				Transform t;
				t = (Transform)LuaManager.GetNetObject(L, 1);
				// The bounds result goes back through LuaManager.Push as one value.
				var o = NGUIMath.CalculateAbsoluteWidgetBounds(t);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.CalculateAbsoluteWidgetBounds, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CalculateRelativeWidgetBounds(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				Transform t;
				t = (Transform)LuaManager.GetNetObject(L, 1);
				var o = NGUIMath.CalculateRelativeWidgetBounds(t);
				LuaManager.Push(L, o);
				return 1;
			}
			else if ( 2 == count && LuaManager.CheckTypes(L, 1, typeof(Transform),typeof(Transform)) )
			{
				Transform start;
				Transform end;
				start = (Transform)LuaManager.GetNetObject(L, 1);
				end = (Transform)LuaManager.GetNetObject(L, 2);
				var o = NGUIMath.CalculateRelativeWidgetBounds(start, end);
				LuaManager.Push(L, o);
				return 1;
			}
			else if ( 2 == count  )
			{
				Transform t;
				bool b1;
				t = (Transform)LuaManager.GetNetObject(L, 1);
				b1 = LuaManager.GetBoolean(L, 2);
				var o = NGUIMath.CalculateRelativeWidgetBounds(t, b1);
				LuaManager.Push(L, o);
				return 1;
			}
			else if ( 3 == count  )
			{
				Transform start;
				Transform end;
				bool skipInvisible;
				start = (Transform)LuaManager.GetNetObject(L, 1);
				end = (Transform)LuaManager.GetNetObject(L, 2);
				skipInvisible = LuaManager.GetBoolean(L, 3);
				// The three-argument form passes true for considerInactive, so it behaves like the
				// four-argument form with a final true.
				var o = NGUIMath.CalculateRelativeWidgetBounds(start,end, skipInvisible, true);
				LuaManager.Push(L, o);
				return 1;
			}
			else if ( 4 == count  )
			{
				Transform start;
				Transform end;
				bool skipInvisible;
				bool considerInactive;
				start = (Transform)LuaManager.GetNetObject(L, 1);
				end = (Transform)LuaManager.GetNetObject(L, 2);
				skipInvisible = LuaManager.GetBoolean(L, 3);
				considerInactive = LuaManager.GetBoolean(L, 4);
				var o = NGUIMath.CalculateRelativeWidgetBounds(start,end, skipInvisible, considerInactive);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.CalculateRelativeWidgetBounds, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ClampIndex(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 2 == count )
			{
				int i1;
				int i2;
				i1 = (int)LuaManager.GetNumber(L, 1);
				i2 = (int)LuaManager.GetNumber(L, 2);
				// Both indices are truncated to int before the call, so 2.9 and 2 give the same
				// result.
				int o = NGUIMath.ClampIndex(i1, i2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.ClampIndex, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ColorToInt(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				Color c;
				// GetColor converts the first stack value into a UnityEngine.Color struct before
				// NGUIMath packs it into an int.
				c = LuaManager.GetColor(L, 1);
				int o = NGUIMath.ColorToInt(c);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.ColorToInt, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ConstrainRect(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 4 == count )
			{
				Vector2 v21;
				Vector2 v22;
				Vector2 v23;
				Vector2 v24;
				v21 = LuaManager.GetVector2(L, 1);
				v22 = LuaManager.GetVector2(L, 2);
				v23 = LuaManager.GetVector2(L, 3);
				v24 = LuaManager.GetVector2(L, 4);
				Vector2 o = NGUIMath.ConstrainRect(v21, v22, v23, v24);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.ConstrainRect, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ConvertToPixels(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 4 == count )
			{
				Rect rect;
				int size;
				int textSize;
				bool round;
				// Rect is a struct, so this cast unboxes. If GetNetObject yields null the cast
				// throws NullReferenceException, and a boxed value of another type throws
				// InvalidCastException, rather than raising a Lua error.
				rect = (Rect)LuaManager.GetNetObject(L, 1);
				size = (int)LuaManager.GetNumber(L, 2);
				textSize = (int)LuaManager.GetNumber(L, 3);
				round = LuaManager.GetBoolean(L, 4);
				// Only the four-argument form is wired, so all of rect, size, textSize and round
				// must be given.
				var o = NGUIMath.ConvertToPixels(rect, size, textSize, round);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.ConvertToPixels, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ConvertToTexCoords(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 3 == count )
			{
				Rect rect;
				int width;
				int height;
				rect = (Rect)LuaManager.GetNetObject(L, 1);
				width = (int)LuaManager.GetNumber(L, 2);
				height = (int)LuaManager.GetNumber(L, 3);
				// Width and height are truncated to int before the conversion, so fractional sizes
				// lose their fraction.
				var o = NGUIMath.ConvertToTexCoords(rect, width, height);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.ConvertToTexCoords, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DecimalToHex24(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				int num;
				num = (int)LuaManager.GetNumber(L, 1);
				string o = NGUIMath.DecimalToHex24(num);
				// The hex text reaches Lua as a string; the same holds for the 32-bit and 8-bit
				// variants below.
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.DecimalToHex24, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DecimalToHex32(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				int num;
				num = (int)LuaManager.GetNumber(L, 1);
				string o = NGUIMath.DecimalToHex32(num);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.DecimalToHex32, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DecimalToHex8(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				int num;
				num = (int)LuaManager.GetNumber(L, 1);
				string o = NGUIMath.DecimalToHex8(num);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.DecimalToHex8, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DecimalToHexChar(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				int num;
				num = (int)LuaManager.GetNumber(L, 1);
				char o = NGUIMath.DecimalToHexChar(num);
				// A C# char is pushed as its numeric UTF-16 code, so Lua receives a number such as
				// 65 rather than the string A; string.char turns it back into text.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.DecimalToHexChar, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DistanceToRectangle(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 2 == count )
			{
				Vector2[] corners;
				Vector2 point;
				// Two arguments read the corners as a Vector2 array, three read them as a Vector3
				// array plus a Camera. The array type follows from the count alone, so the cast
				// throws if Lua passes the other array type.
				corners = (Vector2[])LuaManager.GetNetObject(L, 1);
				point = LuaManager.GetVector2(L, 2);
				float o = NGUIMath.DistanceToRectangle(corners, point);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if ( 3 == count )
			{
				Vector3[] corners;
				Vector2 point;
				Camera cam;
				corners = (Vector3[])LuaManager.GetNetObject(L, 1);
				point = LuaManager.GetVector2(L, 2);
				cam = (Camera)LuaManager.GetNetObject(L, 3);
				float o = NGUIMath.DistanceToRectangle(corners, point, cam);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.DistanceToRectangle, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetPivot(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				Vector2 offset;
				offset = LuaManager.GetVector2(L, 1);
				UIWidget.Pivot o = NGUIMath.GetPivot(offset);
				// The Pivot enum crosses to Lua as its integer value, the same form GetPivotOffset
				// and ResizeWidget read back.
				LuaDLL.lua_pushnumber(L, (int)o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.GetPivot, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetPivotOffset(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				UIWidget.Pivot pv;
				// The number is truncated to int and cast to the enum with no range check, so any
				// integer is handed on to NGUIMath as a Pivot.
				pv = (UIWidget.Pivot)(int)LuaManager.GetNumber(L, 1);
				var o = NGUIMath.GetPivotOffset(pv);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.GetPivotOffset, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int HexToColor(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				uint val;
				// Read as uint so packed values above the int range, up to 4294967295, can be
				// passed whole.
				val = (uint)LuaManager.GetNumber(L, 1);
				var o = NGUIMath.HexToColor(val);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.HexToColor, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int HexToDecimal(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				char ch;
				// The argument is a character code, not a string: it is cut to 16 bits and cast to
				// char, so Lua passes string.byte of the digit, for example 65 for A.
				ch = (char)(ushort)LuaManager.GetNumber(L, 1);
				int o = NGUIMath.HexToDecimal(ch);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.HexToDecimal, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IntToBinary(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 2 == count )
			{
				int val;
				int bits;
				val = (int)LuaManager.GetNumber(L, 1);
				bits = (int)LuaManager.GetNumber(L, 2);
				// val and bits are both truncated to int; the resulting text is pushed as a Lua
				// string.
				string o = NGUIMath.IntToBinary(val, bits);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.IntToBinary, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IntToColor(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				int val;
				val = (int)LuaManager.GetNumber(L, 1);
				var o = NGUIMath.IntToColor(val);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.IntToColor, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Lerp(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 3 == count )
			{
				float from;
				float to;
				float factor;
				from = (float)LuaManager.GetNumber(L, 1);
				to = (float)LuaManager.GetNumber(L, 2);
				factor = (float)LuaManager.GetNumber(L, 3);
				// All three values are rounded to float, so the result carries single precision
				// even though Lua holds doubles.
				float o = NGUIMath.Lerp(from, to, factor);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.Lerp, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int MakePixelPerfect(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				Rect rect;
				// Counts 1 and 3 are accepted; with 2 arguments there is no minSize-only form, so
				// the call errors.
				rect = (Rect)LuaManager.GetNetObject(L, 1);
				var o = NGUIMath.MakePixelPerfect(rect);
				LuaManager.Push(L, o);
				return 1;
			}
			else if ( 3 == count )
			{
				Rect rect;
				int minSize;
				int textSize;
				rect = (Rect)LuaManager.GetNetObject(L, 1);
				minSize = (int)LuaManager.GetNumber(L, 2);
				textSize = (int)LuaManager.GetNumber(L, 3);
				var o = NGUIMath.MakePixelPerfect(rect, minSize, textSize);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.MakePixelPerfect, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int MoveRect(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 3 == count )
			{
				UIRect rect;
				float x;
				float y;
				rect = (UIRect)LuaManager.GetNetObject(L, 1);
				x = (float)LuaManager.GetNumber(L, 2);
				y = (float)LuaManager.GetNumber(L, 3);
				// MoveRect changes nothing on the stack and returns no values to Lua.
				NGUIMath.MoveRect(rect, x, y);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.MoveRect, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int MoveWidget(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 3 == count )
			{
				UIRect widget;
				float x;
				float y;
				// The cast accepts any UIRect, including subclasses such as widgets, the same way
				// MoveRect does.
				widget = (UIRect)LuaManager.GetNetObject(L, 1);
				x = (float)LuaManager.GetNumber(L, 2);
				y = (float)LuaManager.GetNumber(L, 3);
				NGUIMath.MoveWidget(widget, x, y);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.MoveWidget, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int OverlayPosition(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Count picks the overload: two transforms; a transform, a position and one camera; or
			// a transform, a position and two cameras.
			if ( 2 == count )
			{
				Transform from;
				Transform to;
				from = (Transform)LuaManager.GetNetObject(L, 1);
				to = (Transform)LuaManager.GetNetObject(L, 2);
				NGUIMath.OverlayPosition(from, to);
				return 0;
			}
			else if ( 3 == count )
			{
				Transform from;
				Vector3 pos;
				Camera cam;
				from = (Transform)LuaManager.GetNetObject(L, 1);
				pos = LuaManager.GetVector3(L, 2);
				cam = (Camera)LuaManager.GetNetObject(L, 3);
				NGUIMath.OverlayPosition(from, pos, cam);
				return 0;
			}
			else if ( 4 == count )
			{
				Transform from;
				Vector3 pos;
				Camera fromCam;
				Camera toCam;
				from = (Transform)LuaManager.GetNetObject(L, 1);
				pos = LuaManager.GetVector3(L, 2);
				fromCam = (Camera)LuaManager.GetNetObject(L, 3);
				toCam = (Camera)LuaManager.GetNetObject(L, 4);
				NGUIMath.OverlayPosition(from, pos, fromCam, toCam);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.OverlayPosition, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int RepeatIndex(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 2 == count )
			{
				int val;
				int max;
				val = (int)LuaManager.GetNumber(L, 1);
				max = (int)LuaManager.GetNumber(L, 2);
				// Both arguments are truncated to int, so a fractional val is floored toward zero
				// before it is wrapped.
				int o = NGUIMath.RepeatIndex(val, max);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.RepeatIndex, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ResizeWidget(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Six arguments set only minimum sizes, eight add maximum width and height; a
			// seven-argument call matches neither and errors.
			if ( 6 == count )
			{
				UIWidget w;
				UIWidget.Pivot pivot;
				float x;
				float y;
				int minWidth;
				int minHeight;
				w = (UIWidget)LuaManager.GetNetObject(L, 1);
				pivot = (UIWidget.Pivot)(int)LuaManager.GetNumber(L, 2);
				x = (float)LuaManager.GetNumber(L, 3);
				y = (float)LuaManager.GetNumber(L, 4);
				minWidth = (int)LuaManager.GetNumber(L, 5);
				minHeight = (int)LuaManager.GetNumber(L, 6);
				NGUIMath.ResizeWidget(w, pivot, x, y, minWidth, minHeight);
				return 0;
			}
			else if ( 8 == count )
			{
				UIWidget w;
				UIWidget.Pivot pivot;
				float x;
				float y;
				int minWidth;
				int minHeight;
				int maxWidth;
				int maxHeight;
				w = (UIWidget)LuaManager.GetNetObject(L, 1);
				pivot = (UIWidget.Pivot)(int)LuaManager.GetNumber(L, 2);
				x = (float)LuaManager.GetNumber(L, 3);
				y = (float)LuaManager.GetNumber(L, 4);
				minWidth = (int)LuaManager.GetNumber(L, 5);
				minHeight = (int)LuaManager.GetNumber(L, 6);
				maxWidth = (int)LuaManager.GetNumber(L, 7);
				maxHeight = (int)LuaManager.GetNumber(L, 8);
				NGUIMath.ResizeWidget(w, pivot, x, y, minWidth, minHeight, maxWidth, maxHeight);
				return 0;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.ResizeWidget, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int RotateTowards(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 3 == count )
			{
				float from;
				float to;
				float step;
				from = (float)LuaManager.GetNumber(L, 1);
				to = (float)LuaManager.GetNumber(L, 2);
				step = (float)LuaManager.GetNumber(L, 3);
				// from, to and step are all rounded to float before the call, and the float result
				// widens back to a Lua number.
				float o = NGUIMath.RotateTowards(from, to, step);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.RotateTowards, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ScreenToParentPixels(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 2 == count )
			{
				Vector2 pos;
				Transform parent;
				pos = LuaManager.GetVector2(L, 1);
				parent = (Transform)LuaManager.GetNetObject(L, 2);
				// The result is pushed through LuaManager.Push as one value.
				var o = NGUIMath.ScreenToParentPixels(pos, parent);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.ScreenToParentPixels, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ScreenToPixels(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 2 == count )
			{
				Vector2 pos;
				Transform relativeTo;
				pos = LuaManager.GetVector2(L, 1);
				relativeTo = (Transform)LuaManager.GetNetObject(L, 2);
				var o = NGUIMath.ScreenToPixels(pos, relativeTo);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.ScreenToPixels, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SpringDampen(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Both overloads take three arguments. CheckTypes decides whether the first is a
			// Vector2, and any first argument that fails it is read as a Vector3.
			if ( 3 == count && LuaManager.CheckTypes(L, 1, typeof(Vector2),typeof(float),typeof(float)) )
			{
				Vector2 velocity;
				float strength;
				float deltaTime;
				velocity = LuaManager.GetVector2(L, 1);
				strength = (float)LuaManager.GetNumber(L, 2);
				deltaTime = (float)LuaManager.GetNumber(L, 3);
				// velocity is passed by ref, so NGUIMath may change it. A Lua value cannot be
				// updated in place, so the changed velocity is pushed after the return value.
				var o = NGUIMath.SpringDampen(ref velocity, strength, deltaTime);
				LuaManager.Push(L, o);
				LuaManager.Push(L, velocity);
				// Two results, so Lua reads them as result, newVelocity =
				// NGUIMath.SpringDampen(velocity, strength, deltaTime).
				return 2;
			}
			else if ( 3 == count )
			{
				Vector3 velocity;
				float strength;
				float deltaTime;
				velocity = LuaManager.GetVector3(L, 1);
				strength = (float)LuaManager.GetNumber(L, 2);
				deltaTime = (float)LuaManager.GetNumber(L, 3);
				var o = NGUIMath.SpringDampen(ref velocity, strength, deltaTime);
				LuaManager.Push(L, o);
				LuaManager.Push(L, velocity);
				return 2;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.SpringDampen, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SpringLerp(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 2 == count )
			{
				float current;
				float target;
				current = (float)LuaManager.GetNumber(L, 1);
				target = (float)LuaManager.GetNumber(L, 2);
				// Two numbers use the overload without strength or deltaTime; other counts go to
				// the four-argument branches.
				float o = NGUIMath.SpringLerp(current, target);
				LuaDLL.lua_pushnumber(L, o);
				// This four-argument branch takes the first two arguments as quaternions. The
				// vector branch above is checked first and passes over tables with a w field.
				return 1;
			}
			else if ( 4 == count && LuaManager.CheckTypes(L, 1, typeof(LuaTable),typeof(LuaTable),typeof(float),typeof(float)) && !_IsQuaternionTable(L, 1) )
			{
				// The && chain runs left to right, so _IsQuaternionTable is called only after
				// CheckTypes has accepted both arguments as tables, and it looks only at the first
				// one.
				Vector3 current;
				Vector3 target;
				float strength;
				float deltaTime;
				current = LuaManager.GetVector3(L, 1);
				target = LuaManager.GetVector3(L, 2);
				strength = (float)LuaManager.GetNumber(L, 3);
				deltaTime = (float)LuaManager.GetNumber(L, 4);
				var o = NGUIMath.SpringLerp(current, target, strength, deltaTime);
				LuaManager.Push(L, o);
				return 1;
			}
			else if ( 4 == count && LuaManager.CheckTypes(L, 1, typeof(LuaTable),typeof(LuaTable),typeof(float),typeof(float)) )
			{
				// Reached for two tables whose first has a w field; the second argument is not
				// tested on its own and is read with GetQuaternion as well.
				Quaternion current;
				Quaternion target;
				float strength;
				float deltaTime;
				current = LuaManager.GetQuaternion(L, 1);
				target = LuaManager.GetQuaternion(L, 2);
				strength = (float)LuaManager.GetNumber(L, 3);
				deltaTime = (float)LuaManager.GetNumber(L, 4);
				var o = NGUIMath.SpringLerp(current, target, strength, deltaTime);
				LuaManager.Push(L, o);
				return 1;
			}
			else if ( 4 == count && LuaManager.CheckTypes(L, 1, typeof(float),typeof(float),typeof(float),typeof(float)) )
			{
				// Four numbers use the scalar overload, and the result is pushed as a plain
				// number.
				float current;
				float target;
				float strength;
				float deltaTime;
				current = (float)LuaManager.GetNumber(L, 1);
				target = (float)LuaManager.GetNumber(L, 2);
				strength = (float)LuaManager.GetNumber(L, 3);
				deltaTime = (float)LuaManager.GetNumber(L, 4);
				float o = NGUIMath.SpringLerp(current, target, strength, deltaTime);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if ( 4 == count )
			{
				// The fallback for four arguments that pass neither the two-table test nor the
				// all-number test; both values are read as Vector2.
				Vector2 current;
				Vector2 target;
				float strength;
				float deltaTime;
				current = LuaManager.GetVector2(L, 1);
				target = LuaManager.GetVector2(L, 2);
				strength = (float)LuaManager.GetNumber(L, 3);
				deltaTime = (float)LuaManager.GetNumber(L, 4);
				var o = NGUIMath.SpringLerp(current, target, strength, deltaTime);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.SpringLerp, count: " + count);
			return 0;
		}

		// A quaternion table has a w field, a vector table none; both fit the LuaTable type test.
		static bool _IsQuaternionTable(IntPtr L, int index)
		{
			// lua_getfield pushes the field's value, nil when absent. Because index is positive it
			// still names the same argument after the push, while -1 names the fetched value.
			LuaDLL.lua_getfield(L, index, "w");
			bool hasW = !LuaDLL.lua_isnil(L, -1);
			// Popping the fetched value restores the stack to just the arguments before the chosen
			// branch reads them by position.
			LuaDLL.lua_pop(L, 1);
			return hasW;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int WorldToLocalPoint(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 4 == count )
			{
				Vector3 worldPoint;
				Camera worldCam;
				Camera localCam;
				Transform localTransform;
				worldPoint = LuaManager.GetVector3(L, 1);
				worldCam = (Camera)LuaManager.GetNetObject(L, 2);
				localCam = (Camera)LuaManager.GetNetObject(L, 3);
				localTransform = (Transform)LuaManager.GetNetObject(L, 4);
				// All four are required, in this order: the point, the camera that sees it, the
				// camera of the local space and the transform it is expressed in.
				var o = NGUIMath.WorldToLocalPoint(worldPoint, worldCam, localCam, localTransform);
				LuaManager.Push(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.WorldToLocalPoint, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Wrap01(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				float val;
				val = (float)LuaManager.GetNumber(L, 1);
				// The input is rounded to float before wrapping, and the float result widens back
				// to a Lua number.
				float o = NGUIMath.Wrap01(val);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.Wrap01, count: " + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int WrapAngle(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if ( 1 == count )
			{
				float angle;
				angle = (float)LuaManager.GetNumber(L, 1);
				// Like Wrap01, the angle passes through float in both directions, so very large
				// angles lose fractional precision before wrapping.
				float o = NGUIMath.WrapAngle(angle);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to method: NGUIMath.WrapAngle, count: " + count);
			return 0;
		}

	}
}
