/*
 * Exposes Unique.UIEngine.UIButtonDisplay to Lua scripts. Register hands a table of Lua names and
 * callbacks to LuaManager.RegisterLib, and Lua calls then land in the private static functions
 * below. Each callback checks the argument count with lua_gettop and takes the display object from
 * stack index 1 with LuaManager.GetNetObject. It converts any further arguments, calls either the
 * instance method or a static helper on ExtendedUIButtonDisplay, and pushes any result back. The
 * wrapper keeps no state of its own, so all state lives in the wrapped objects.
 */
using Client;
using Lua;
using LuaInterface;
using System;
using Unique;
using UnityEngine;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Holds only static Lua callbacks plus Register; the callbacks take nothing from one another
	/// and share no state.
	/// </summary>
	public class UIButtonDisplayWrap
	{
		/// <summary>
		/// Has an empty body because the class has no instance fields; all of its work runs through
		/// static members.
		/// </summary>
		public UIButtonDisplayWrap()
		{
		}

		/// <summary>
		/// Must run against a given Lua state before any script uses the
		/// Unique.UIEngine.UIButtonDisplay table in that state.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// The strings are the names Lua scripts call, and each is paired with its callback, so
			// renaming a string breaks the scripts that use the old name even though the C# method
			// is unchanged.
			LuaMethod[] luaMethodArray = new LuaMethod[] { new LuaMethod("New", new LuaCSFunction(UIButtonDisplayWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(UIButtonDisplayWrap.GetClassType)), new LuaMethod("Clear", new LuaCSFunction(UIButtonDisplayWrap.Clear)), new LuaMethod("Dispose", new LuaCSFunction(UIButtonDisplayWrap.Dispose)), new LuaMethod("DisposeEx", new LuaCSFunction(UIButtonDisplayWrap.DisposeEx)), new LuaMethod("GetAtlasPath", new LuaCSFunction(UIButtonDisplayWrap.GetAtlasPath)), new LuaMethod("GetAtlasPathEx", new LuaCSFunction(UIButtonDisplayWrap.GetAtlasPathEx)), new LuaMethod("GetButton", new LuaCSFunction(UIButtonDisplayWrap.GetButton)), new LuaMethod("GetEnabled", new LuaCSFunction(UIButtonDisplayWrap.GetEnabled)), new LuaMethod("GetEnabledEx", new LuaCSFunction(UIButtonDisplayWrap.GetEnabledEx)), new LuaMethod("GetSpriteName", new LuaCSFunction(UIButtonDisplayWrap.GetSpriteName)), new LuaMethod("GetSpriteNameEx", new LuaCSFunction(UIButtonDisplayWrap.GetSpriteNameEx)), new LuaMethod("GetUIButtonEx", new LuaCSFunction(UIButtonDisplayWrap.GetUIButtonEx)), new LuaMethod("HasAtlas", new LuaCSFunction(UIButtonDisplayWrap.HasAtlas)), new LuaMethod("Load", new LuaCSFunction(UIButtonDisplayWrap.Load)), new LuaMethod("LoadEx", new LuaCSFunction(UIButtonDisplayWrap.LoadEx)), new LuaMethod("Refresh", new LuaCSFunction(UIButtonDisplayWrap.Refresh)), new LuaMethod("SetColorChange", new LuaCSFunction(UIButtonDisplayWrap.SetColorChange)), new LuaMethod("SetEnabled", new LuaCSFunction(UIButtonDisplayWrap.SetEnabled)), new LuaMethod("SetEnabledEx", new LuaCSFunction(UIButtonDisplayWrap.SetEnabledEx)), new LuaMethod("SetGray", new LuaCSFunction(UIButtonDisplayWrap.SetGray)), new LuaMethod("SetSpriteName", new LuaCSFunction(UIButtonDisplayWrap.SetSpriteName)) };
			// No fields or properties are exposed, so Lua reads and changes button state only
			// through the Get and Set methods above.
			LuaField[] luaFieldArray = new LuaField[0];
			// Registers under the full dotted type name, which is the path Lua code uses to reach
			// New and the other functions.
			LuaManager.RegisterLib(L, "Unique.UIEngine.UIButtonDisplay", typeof(Unique.UIEngine.UIButtonDisplay), luaMethodArray, luaFieldArray, typeof(object));
		}

		/// <summary>
		/// The attribute lets ahead-of-time builds pass this static method to native Lua as a
		/// callback; the int returned is the number of values pushed for Lua to receive.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// New is called as a plain function, so no instance sits on the stack:
			// UIButtonDisplay.New(btn) gives a count of 1, with the button at index 1.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// A direct cast, so a value at index 1 that is not a UIButton throws
				// InvalidCastException rather than producing a null display.
				UIButton Obj = (UIButton)LuaManager.GetNetObject(L, 1);
				Unique.UIEngine.UIButtonDisplay UIButtonDisplay = new Unique.UIEngine.UIButtonDisplay(Obj);
				LuaManager.Push(L, UIButtonDisplay);
				return 1;
			}
			else
			{
				// The count is appended with no separator, so New(a, b) reports "invalid arguments
				// to method: New2".
				LuaDLL.luaL_error(L, "invalid arguments to method: New" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Ignores any arguments and pushes the System.Type object itself, which lets Lua code
			// compare or pass the type.
			LuaManager.Push(L, typeof(Unique.UIEngine.UIButtonDisplay));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Clear(IntPtr L)
		{
			// Lua colon syntax puts the receiver at index 1, so a count of 1 means display:Clear()
			// was called with no extra arguments.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				IntProxy.Clear();
				// Returns 0 because Clear gives Lua no value back.
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Clear" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Dispose(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				// Calls the instance's own Dispose, unlike DisposeEx below, which goes through a
				// static helper.
				IntProxy.Dispose();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Dispose" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int DisposeEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Casts to IDisposable rather than to UIButtonDisplay, so this entry accepts any
				// disposable object passed from Lua, not only a button display.
				IDisposable Obj = (IDisposable)LuaManager.GetNetObject(L, 1);
				ExtendedIDisposable.DisposeEx(Obj);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: DisposeEx" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetAtlasPath(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				string str = IntProxy.GetAtlasPath();
				// Hands the C# string to Lua through lua_pushstring as one return value.
				LuaDLL.lua_pushstring(L, str);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: GetAtlasPath" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetAtlasPathEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				// Ex variants pass the display as the first argument to a static
				// ExtendedUIButtonDisplay method instead of calling an instance method; the result
				// is pushed the same way as the plain variant.
				string str = ExtendedUIButtonDisplay.GetAtlasPathEx(IntProxy);
				LuaDLL.lua_pushstring(L, str);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: GetAtlasPathEx" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetButton(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				UIButton UIButton = IntProxy.GetButton();
				// The UIButton is pushed as an object reference through LuaManager.Push, not
				// converted to a Lua value.
				LuaManager.Push(L, UIButton);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: GetButton" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetEnabled(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				bool enabled = IntProxy.GetEnabled();
				// The bool becomes a Lua boolean, so Lua sees true or false rather than a number.
				LuaDLL.lua_pushboolean(L, enabled);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: GetEnabled" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetEnabledEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				// Same stack handling as GetEnabled; only the source of the value differs.
				bool flag = ExtendedUIButtonDisplay.GetEnabledEx(IntProxy);
				LuaDLL.lua_pushboolean(L, flag);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: GetEnabledEx" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSpriteName(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				string spriteName = IntProxy.GetSpriteName();
				LuaDLL.lua_pushstring(L, spriteName);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: GetSpriteName" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetSpriteNameEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				string str = ExtendedUIButtonDisplay.GetSpriteNameEx(IntProxy);
				LuaDLL.lua_pushstring(L, str);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: GetSpriteNameEx" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetUIButtonEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				// Goes through the static helper; the result is pushed as an object, the same way
				// GetButton pushes its button.
				UIButton uIButtonEx = ExtendedUIButtonDisplay.GetUIButtonEx(IntProxy);
				LuaManager.Push(L, uIButtonEx);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: GetUIButtonEx" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int HasAtlas(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				// The result of HasAtlas is pushed as a Lua boolean.
				bool atlas = IntProxy.HasAtlas();
				LuaDLL.lua_pushboolean(L, atlas);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: HasAtlas" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Load(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Three values are expected: the display at 1 and two strings at 2 and 3, so
			// display:Load(a, b) gives a count of 3.
			if (num == 3)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				string str = LuaManager.GetString(L, 2);
				string str1 = LuaManager.GetString(L, 3);
				Unique.Web.IWebNode webNode = IntProxy.Load(str, str1);
				// The IWebNode that Load returns is pushed back, so Lua can keep hold of it after
				// the call.
				LuaManager.Push(L, webNode);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Load" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int LoadEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				string str = LuaManager.GetString(L, 2);
				string str1 = LuaManager.GetString(L, 3);
				// Unlike Load, this returns 0 and pushes nothing, so a Lua caller of LoadEx gets
				// no value back.
				ExtendedUIButtonDisplay.LoadEx(IntProxy, str, str1);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: LoadEx" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Refresh(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				IntProxy.Refresh();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Refresh" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetColorChange(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			// Two values: the display and one flag read from index 2.
			if (num == 2)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				// Index 2 is read as a boolean and passed straight to SetColorChange.
				bool boolean = LuaManager.GetBoolean(L, 2);
				IntProxy.SetColorChange(boolean);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: SetColorChange" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetEnabled(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				bool boolean = LuaManager.GetBoolean(L, 2);
				IntProxy.SetEnabled(boolean);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: SetEnabled" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetEnabledEx(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				bool boolean = LuaManager.GetBoolean(L, 2);
				// Same two-value layout as SetEnabled, but the display and flag go to the static
				// helper.
				ExtendedUIButtonDisplay.SetEnabledEx(IntProxy, boolean);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: SetEnabledEx" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetGray(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				// The flag at index 2 is passed unchanged to SetGray.
				bool boolean = LuaManager.GetBoolean(L, 2);
				IntProxy.SetGray(boolean);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: SetGray" + num);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int SetSpriteName(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				Unique.UIEngine.UIButtonDisplay IntProxy = (Unique.UIEngine.UIButtonDisplay)LuaManager.GetNetObject(L, 1);
				// The sprite name is read from index 2 and handed directly to SetSpriteName.
				string str = LuaManager.GetString(L, 2);
				IntProxy.SetSpriteName(str);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: SetSpriteName" + num);
				return 0;
			}
		}
	}
}
