/*
 * Exposes a sprite widget type to Lua as the library "UIBasicSprite". Register builds one table of
 * two static functions and one table of sixteen named fields, binds each entry to a static
 * callback, and passes both tables to LuaManager.RegisterLib with UIWidget as the base type. Every
 * field callback follows the same pattern: it fetches the object from stack slot 1, raises a Lua
 * error if that is null, casts it, then either pushes the property value or stores a value read
 * from slot 3. Enum properties cross as plain integers in both directions. The integer each
 * callback returns is the number of values it leaves for Lua.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;

	public class UIBasicSpriteWrap
	{
		public UIBasicSpriteWrap()
		{
			return;
		}

		public static void Register(IntPtr L)
		{
			// These are the static entries on the library table. New is listed even though it only
			// raises an error, so a Lua call to New gets an explicit message from it.
			LuaMethod[] lua = new LuaMethod[]
			{
				new LuaMethod("New", new LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
			};
			// Each LuaField pairs a Lua-visible name with a getter and a setter. The five entries
			// with a null setter (minWidth, minHeight, hasBorder, premultipliedAlpha, pixelSize)
			// can only be read from Lua. The name strings match the C# property names one to one,
			// so renaming a property on UIBasicSprite means changing both the string and its
			// callbacks here.
			LuaField[] lua2 = new LuaField[]
			{
				new LuaField("centerType", new LuaCSFunction(get_centerType), new LuaCSFunction(set_centerType)),
				new LuaField("leftType", new LuaCSFunction(get_leftType), new LuaCSFunction(set_leftType)),
				new LuaField("rightType", new LuaCSFunction(get_rightType), new LuaCSFunction(set_rightType)),
				new LuaField("bottomType", new LuaCSFunction(get_bottomType), new LuaCSFunction(set_bottomType)),
				new LuaField("topType", new LuaCSFunction(get_topType), new LuaCSFunction(set_topType)),
				new LuaField("type", new LuaCSFunction(get_type), new LuaCSFunction(set_type)),
				new LuaField("flip", new LuaCSFunction(get_flip), new LuaCSFunction(set_flip)),
				new LuaField("fillDirection", new LuaCSFunction(get_fillDirection), new LuaCSFunction(set_fillDirection)),
				new LuaField("fillAmount", new LuaCSFunction(get_fillAmount), new LuaCSFunction(set_fillAmount)),
				new LuaField("minWidth", new LuaCSFunction(get_minWidth), null),
				new LuaField("minHeight", new LuaCSFunction(get_minHeight), null),
				new LuaField("invert", new LuaCSFunction(get_invert), new LuaCSFunction(set_invert)),
				new LuaField("invertAmount", new LuaCSFunction(get_invertAmount), new LuaCSFunction(set_invertAmount)),
				new LuaField("hasBorder", new LuaCSFunction(get_hasBorder), null),
				new LuaField("premultipliedAlpha", new LuaCSFunction(get_premultipliedAlpha), null),
				new LuaField("pixelSize", new LuaCSFunction(get_pixelSize), null)
			};
			// The last argument names UIWidget as the base type. The name string is the key Lua
			// scripts use, and unlike the other wrappers here it has no namespace prefix.
			LuaManager.RegisterLib(L, "UIBasicSprite", typeof(UIBasicSprite), lua, lua2, typeof(UIWidget));
			return;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// UIBasicSprite cannot be created from Lua. Any call to New raises this error whatever
			// its arguments, and the return of 0 means no value is pushed.
			LuaDLL.luaL_error(L, "UIBasicSprite class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the System.Type object for UIBasicSprite, so a Lua caller gets it as its
			// single return value.
			LuaManager.Push(L, typeof(UIBasicSprite));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_centerType(IntPtr L)
		{
			// Slot 1 holds the object being indexed. The getters read no other slot.
			object luaObject = LuaManager.GetLuaObject(L, 1);
			// A null object raises a Lua error with this message. The cast below assumes a
			// UIBasicSprite and throws InvalidCastException for any other type.
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// The enum is pushed as its underlying int, so Lua sees a number rather than a member
			// name. For example, a member whose value is 2 arrives in Lua as 2.
			LuaManager.Push(L, (int)uIBasicSprite.centerType);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_centerType(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// The value comes from slot 3, not slot 2, and is truncated toward zero before the
			// enum cast: 2.9 becomes 2 and -1.5 becomes -1. C# does not check enum casts, so an
			// int that matches no AdvancedType member is stored as it is.
			uIBasicSprite.centerType = (UIBasicSprite.AdvancedType)((int)LuaManager.GetNumber(L, 3));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_leftType(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// leftType, rightType, bottomType and topType each repeat the centerType getter and
			// setter pair exactly. Only the property they touch differs.
			LuaManager.Push(L, (int)uIBasicSprite.leftType);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_leftType(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			uIBasicSprite.leftType = (UIBasicSprite.AdvancedType)((int)LuaManager.GetNumber(L, 3));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_rightType(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, (int)uIBasicSprite.rightType);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_rightType(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			uIBasicSprite.rightType = (UIBasicSprite.AdvancedType)((int)LuaManager.GetNumber(L, 3));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_bottomType(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, (int)uIBasicSprite.bottomType);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_bottomType(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			uIBasicSprite.bottomType = (UIBasicSprite.AdvancedType)((int)LuaManager.GetNumber(L, 3));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_topType(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, (int)uIBasicSprite.topType);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_topType(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			uIBasicSprite.topType = (UIBasicSprite.AdvancedType)((int)LuaManager.GetNumber(L, 3));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_type(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, (int)uIBasicSprite.type);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_type(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// type uses the UIBasicSprite.Type enum instead of AdvancedType, but it handles the
			// number the same way as the edge types.
			uIBasicSprite.type = (UIBasicSprite.Type)((int)LuaManager.GetNumber(L, 3));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_flip(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, (int)uIBasicSprite.flip);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_flip(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// flip makes the same int round trip with the Flip enum. Writing back the number a
			// getter pushed restores the same member.
			uIBasicSprite.flip = (UIBasicSprite.Flip)((int)LuaManager.GetNumber(L, 3));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_fillDirection(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, (int)uIBasicSprite.fillDirection);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_fillDirection(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// fillDirection converts through the FillDirection enum the same way, so a Lua value
			// of 3.0 stores the member whose value is 3.
			uIBasicSprite.fillDirection = (UIBasicSprite.FillDirection)((int)LuaManager.GetNumber(L, 3));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_fillAmount(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// fillAmount is pushed without an int cast, so a fractional value such as 0.25 reaches
			// Lua intact.
			LuaManager.Push(L, uIBasicSprite.fillAmount);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_fillAmount(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// The Lua number is narrowed to float, so 0.1 is stored as the nearest float value.
			// This callback does no clamping.
			uIBasicSprite.fillAmount = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_minWidth(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, uIBasicSprite.minWidth);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_minHeight(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, uIBasicSprite.minHeight);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_invert(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, uIBasicSprite.invert);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_invert(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// GetBoolean reads slot 3. How non-boolean Lua values convert is left to LuaManager.
			uIBasicSprite.invert = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_invertAmount(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, uIBasicSprite.invertAmount);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_invertAmount(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// invertAmount takes its boolean from slot 3 the same way invert does.
			uIBasicSprite.invertAmount = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_hasBorder(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			// The last three getters share the null check and push pattern and have no setter
			// counterparts.
			LuaManager.Push(L, uIBasicSprite.hasBorder);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_premultipliedAlpha(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, uIBasicSprite.premultipliedAlpha);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_pixelSize(IntPtr L)
		{
			object luaObject = LuaManager.GetLuaObject(L, 1);
			if (luaObject == null)
			{
				LuaDLL.luaL_error(L, "trying to index a nil Lua reference");
			}
			UIBasicSprite uIBasicSprite = (UIBasicSprite)luaObject;
			LuaManager.Push(L, uIBasicSprite.pixelSize);
			return 1;
		}
	}
}
