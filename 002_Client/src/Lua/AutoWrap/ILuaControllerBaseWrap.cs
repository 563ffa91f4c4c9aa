/*
 * Exposes ILuaControllerBase to Lua as "Unique.UIEngine.ILuaControllerBase", passing System.Object
 * as the parent type and registering no fields. New always raises an error, so Lua scripts cannot
 * construct this type and must receive instances that already exist. Each method callback takes
 * the instance from stack slot 1 and checks the exact stack height. It converts the remaining
 * slots to booleans, strings or integers, calls the matching method and pushes any number,
 * boolean, string or object result. LoadUI accepts two stack heights, choosing between no
 * completion callback and a Lua function wrapped as a parameterless delegate.
 */
using Lua;
using LuaInterface;
using System;
namespace Lua.AutoWrap
{
	public class ILuaControllerBaseWrap
	{
		public ILuaControllerBaseWrap()
		{

		}

		public static void Register(IntPtr L)
		{
			// The strings are the names Lua scripts call; each maps to the static callback of the
			// same name below.
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("freezeGridScroll", freezeGridScroll),
				new LuaMethod("GetDefaultControllerLevel", GetDefaultControllerLevel),
				new LuaMethod("getVisible", getVisible),
				new LuaMethod("GetWindowResource", GetWindowResource),
				new LuaMethod("LoadUI", LoadUI),
				new LuaMethod("playGuideAnim", playGuideAnim),
				new LuaMethod("SetAutoUnload", SetAutoUnload),
				new LuaMethod("setVisible", setVisible),
				new LuaMethod("UnloadUI", UnloadUI),
			};

			// The array is empty, so no fields or properties of this type are registered for Lua.
			LuaField[] fields = new LuaField[]
			{
			};

			Lua.LuaManager.RegisterLib(L, "Unique.UIEngine.ILuaControllerBase", typeof(Unique.UIEngine.ILuaControllerBase), methods, fields, typeof(System.Object));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// The call fails for every argument count, so no instance of this type is ever created
			// from Lua.
			LuaInterface.LuaDLL.luaL_error(L, "This type can't create object directly in lua.");
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// Pushes the Type object, not an instance, so Lua can refer to the C# type.
			Lua.LuaManager.Push(L, typeof(global::Unique.UIEngine.ILuaControllerBase));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int freezeGridScroll(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two slots are needed: the controller and the boolean freeze flag.
			if (count == 2)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				System.Boolean arg1 = Lua.LuaManager.GetBoolean(L, 2);
				obj.freezeGridScroll(arg1);
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ILuaControllerBase.freezeGridScroll" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetDefaultControllerLevel(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				System.Int32 o = obj.GetDefaultControllerLevel();
				// The Int32 level is pushed as a Lua number.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ILuaControllerBase.GetDefaultControllerLevel" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int getVisible(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				System.Boolean o = obj.getVisible();
				// The C# bool becomes a Lua boolean, so scripts can test it directly.
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ILuaControllerBase.getVisible" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetWindowResource(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				System.String o = obj.GetWindowResource();
				// The resource name is pushed as a Lua string.
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ILuaControllerBase.GetWindowResource" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int LoadUI(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With only the controller on the stack, LoadUI is called with a null callback, so no
			// completion action is passed.
			if (count == 1)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				Unique.Web.IWebNode o = obj.LoadUI(null);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				LuaInterface.LuaFunction arg1 = Lua.LuaManager.GetFunction(L, 2);
				// The anonymous delegate captures the Lua function and calls it with no arguments
				// whenever LoadUI invokes it. If GetFunction yields null, a null callback is
				// passed, just as in the one-argument case.
				Unique.Web.IWebNode o = obj.LoadUI((arg1!=null) ? delegate()
				{
					arg1.CallAction();
				} : null);
				// The returned IWebNode is pushed as an object, so Lua keeps a reference to the
				// loaded UI node.
				Lua.LuaManager.Push(L, o);
				return 1;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ILuaControllerBase.LoadUI" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int playGuideAnim(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Four slots are needed, read in order: the controller, a string, a boolean and an
			// integer cast from the Lua number.
			if (count == 4)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				System.String arg1 = Lua.LuaManager.GetString(L, 2);
				System.Boolean arg2 = Lua.LuaManager.GetBoolean(L, 3);
				System.Int32 arg3 = (System.Int32)Lua.LuaManager.GetNumber(L, 4);
				obj.playGuideAnim(arg1,arg2,arg3);
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ILuaControllerBase.playGuideAnim" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int SetAutoUnload(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two slots are needed: the controller and the boolean auto-unload flag.
			if (count == 2)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				System.Boolean arg1 = Lua.LuaManager.GetBoolean(L, 2);
				obj.SetAutoUnload(arg1);
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ILuaControllerBase.SetAutoUnload" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int setVisible(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two slots are needed: the controller and the new visibility flag; nothing is
			// returned to Lua.
			if (count == 2)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				System.Boolean arg1 = Lua.LuaManager.GetBoolean(L, 2);
				obj.setVisible(arg1);
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ILuaControllerBase.setVisible" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int UnloadUI(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the controller is expected; UnloadUI pushes no result, so the callback returns
			// zero values.
			if (count == 1)
			{
				global::Unique.UIEngine.ILuaControllerBase obj = (global::Unique.UIEngine.ILuaControllerBase)Lua.LuaManager.GetNetObject(L, 1);
				obj.UnloadUI();
				return 0;
			}

			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.ILuaControllerBase.UnloadUI" + count);
			return 0;
		}
	}
}
