/*
 * Exposes Unique.UIEngine.VerticalLayout to Lua so scripts can create a layout, append widgets and
 * position them. Register binds a constructor, GetClassType and the three instance methods
 * AddNext, Arrange and Clear, with no fields. Each instance callback checks the exact argument
 * count, takes the layout from slot 1 and forwards the call, returning no values to Lua. The
 * wrapper holds no state of its own between calls.
 */
using System;
using Lua;
using Unique.UIEngine;

namespace Lua.AutoWrap
{
	public class VerticalLayoutWrap
	{
		public VerticalLayoutWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			Lua.LuaMethod[] methods = new Lua.LuaMethod[5]
			{
				new Lua.LuaMethod(StringDecryptor.Strings.Get(157220), new LuaInterface.LuaCSFunction(New)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(915354), new LuaInterface.LuaCSFunction(AddNext)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(915372), new LuaInterface.LuaCSFunction(Arrange)), 
				new Lua.LuaMethod(StringDecryptor.Strings.Get(57140), new LuaInterface.LuaCSFunction(Clear))
			};
			Lua.LuaField[] fields = new Lua.LuaField[0];
			// typeof(object) is passed as the base type, as in the other wrappers here.
			Lua.LuaManager.RegisterLib(L, "Unique.UIEngine.VerticalLayout", typeof(global::Unique.UIEngine.VerticalLayout), methods, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			global::Unique.UIEngine.VerticalLayout obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			if (num == 0)
			{
				// Only a call with no arguments reaches the parameterless constructor. Any other
				// count raises a Lua error ending with that count.
				obj = new global::Unique.UIEngine.VerticalLayout();
				Lua.LuaManager.Push(L, obj);

				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(915390) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(global::Unique.UIEngine.VerticalLayout));

			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int AddNext(System.IntPtr L)
		{
			global::Unique.UIEngine.VerticalLayout obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			global::UIWidget widget;

			// Exactly two slots: the layout and the widget to append.
			if (num == 2)
			{
				obj = (global::Unique.UIEngine.VerticalLayout)Lua.LuaManager.GetNetObject(L, 1);
				// The widget is cast to the global UIWidget type, so an object of any other type
				// in slot 2 throws InvalidCastException.
				widget = (global::UIWidget)Lua.LuaManager.GetNetObject(L, 2);
				obj.AddNext(widget);

				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(915504) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Arrange(System.IntPtr L)
		{
			global::Unique.UIEngine.VerticalLayout obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			// Arrange and Clear accept only the layout itself, so extra Lua arguments raise an
			// error rather than being ignored.
			if (num == 1)
			{
				obj = (global::Unique.UIEngine.VerticalLayout)Lua.LuaManager.GetNetObject(L, 1);
				obj.Arrange();

				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(915626) + num);

				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Clear(System.IntPtr L)
		{
			global::Unique.UIEngine.VerticalLayout obj;
			int num = LuaInterface.LuaDLL.lua_gettop(L);

			if (num == 1)
			{
				obj = (global::Unique.UIEngine.VerticalLayout)Lua.LuaManager.GetNetObject(L, 1);
				obj.Clear();

				return 0;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, StringDecryptor.Strings.Get(915748) + num);

				return 0;
			}
		}
	}
}
