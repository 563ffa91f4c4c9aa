/*
 * Exposes Client.TalkBubbleLua to Lua scripts. Register hands a method table and a field table to
 * LuaManager.RegisterLib under the name "Client.TalkBubbleLua", and Lua calls then reach the
 * static callbacks below. New picks a constructor by the number of arguments on the Lua stack.
 * Each field has a getter and setter pair that reads the target object from stack slot 1. Getters
 * push one value and return 1; setters take the new value from slot 3, convert it to the field's
 * C# type and return 0.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class TalkBubbleLuaWrap
	{
		public TalkBubbleLuaWrap()
		{
		}

		/// <summary>
		/// Must run against a Lua state before scripts use the type; the strings in these arrays
		/// are the names Lua sees, each paired with the callback that serves it.
		/// </summary>
		public static void Register(IntPtr L)
		{
			LuaMethod[] m = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType)
			};
			// Each LuaField pairs a getter with a setter, so all ten fields are both readable and
			// writable from Lua.
			LuaField[] f = new LuaField[]
			{
				new LuaField("id", get_id, set_id),
				new LuaField("text", get_text, set_text),
				new LuaField("clearOld", get_clearOld, set_clearOld),
				new LuaField("fontSize", get_fontSize, set_fontSize),
				new LuaField("durationTime", get_durationTime, set_durationTime),
				new LuaField("targetTransform", get_targetTransform, set_targetTransform),
				new LuaField("resetTimes", get_resetTimes, set_resetTimes),
				new LuaField("pivot", get_pivot, set_pivot),
				new LuaField("offset", get_offset, set_offset),
				new LuaField("layer", get_layer, set_layer)
			};

			// The Lua name matches the full C# type name, so scripts refer to Client.TalkBubbleLua
			// exactly as in C#.
			LuaManager.RegisterLib(L, "Client.TalkBubbleLua", typeof(Client.TalkBubbleLua), m, f, typeof(object));
		}

		/// <summary>
		/// Chooses the constructor only from the argument count, never from argument types: 0
		/// arguments gives the default constructor, 2 gives a pet-bubble item plus unit, and 3
		/// gives a talk-bubble item, unit and int. Any other count, e.g. 1, raises a Lua error
		/// whose message ends in "New1", because the count is appended with no separator.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Client.TalkBubbleLua obj = new Client.TalkBubbleLua();
				LuaManager.Push(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				// If slot 1 holds an object of another .NET type, this cast throws
				// InvalidCastException rather than raising a Lua error.
				Metadata.PetBubbleMetadata.RandomPetBubbleItem arg0 = (Metadata.PetBubbleMetadata.RandomPetBubbleItem)LuaManager.GetNetObject(L, 1);
				Unique.StageUnits.StageUnit arg1 = (Unique.StageUnits.StageUnit)LuaManager.GetNetObject(L, 2);
				Client.TalkBubbleLua obj = new Client.TalkBubbleLua(arg0, arg1);
				LuaManager.Push(L, obj);
				return 1;
			}
			else if (count == 3)
			{
				Metadata.TalkBubbleMetadata.RandomBubbleItem arg0 = (Metadata.TalkBubbleMetadata.RandomBubbleItem)LuaManager.GetNetObject(L, 1);
				Unique.StageUnits.StageUnit arg1 = (Unique.StageUnits.StageUnit)LuaManager.GetNetObject(L, 2);
				// If GetNumber returns a fractional value, the int cast truncates toward zero: 2.9
				// becomes 2 and -2.9 becomes -2.
				int arg2 = (int)LuaManager.GetNumber(L, 3);
				Client.TalkBubbleLua obj = new Client.TalkBubbleLua(arg0, arg1, arg2);
				LuaManager.Push(L, obj);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.TalkBubbleLua.New" + count);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Needs no arguments and ignores any that are given; the pushed result is the Type
			// object, not an instance.
			LuaManager.Push(L, typeof(Client.TalkBubbleLua));
			return 1;
		}

		/// <summary>
		/// Getter pattern shared by every field below: the wrapped object is read from slot 1, a
		/// null raises a Lua error, and exactly one value is pushed, hence the return of 1.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				// luaL_error raises a Lua error and does not return, so the cast below runs only
				// with a non-null object.
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.id);
			return 1;
		}

		/// <summary>
		/// Setter pattern shared by every field below: slot 2 is never read and the new value comes
		/// from slot 3, so the object must be at slot 1 and the value at slot 3; 0 is returned
		/// because nothing is pushed.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_id(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			// The same truncation as in New applies to id, fontSize, resetTimes, pivot and layer,
			// so 7.5 is stored as 7.
			obj.id = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_text(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.text);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_text(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			// No length or emptiness check is made; an empty string is stored as given.
			obj.text = LuaManager.GetString(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_clearOld(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clearOld on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.clearOld);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_clearOld(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index clearOld on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			// clearOld is the only field converted with GetBoolean, so the truth rule for the Lua
			// value is whatever GetBoolean applies.
			obj.clearOld = LuaManager.GetBoolean(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_fontSize(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.fontSize);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_fontSize(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index fontSize on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			obj.fontSize = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_durationTime(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index durationTime on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.durationTime);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_durationTime(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index durationTime on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			// Narrowed to float, so a value such as 0.1 is stored with single precision, about
			// seven significant digits.
			obj.durationTime = (float)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_targetTransform(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index targetTransform on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.targetTransform);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_targetTransform(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index targetTransform on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			// targetTransform is the only field read with GetNetObject: slot 3 must hold a
			// Unique.TransformObject, or the cast throws InvalidCastException.
			obj.targetTransform = (Unique.TransformObject)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_resetTimes(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index resetTimes on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.resetTimes);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_resetTimes(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index resetTimes on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			obj.resetTimes = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_pivot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index pivot on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.pivot);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_pivot(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index pivot on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			obj.pivot = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_offset(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.offset);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_offset(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index offset on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			// offset is the only field converted with GetVector3, so the form the Lua value must
			// take is decided by GetVector3.
			obj.offset = LuaManager.GetVector3(L, 3);
			return 0;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_layer(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index layer on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			LuaManager.Push(L, obj.layer);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_layer(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);
			if (o == null)
			{
				LuaDLL.luaL_error(L, "attempt to index layer on a nil value");
			}
			Client.TalkBubbleLua obj = (Client.TalkBubbleLua)o;
			// layer is the last entry in the field table built by Register; adding a field needs
			// both a getter and setter pair here and an entry in that table.
			obj.layer = (int)LuaManager.GetNumber(L, 3);
			return 0;
		}
	}
}
