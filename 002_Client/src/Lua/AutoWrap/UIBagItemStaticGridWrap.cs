/*
 * Exposes UIBagItemStaticGrid to Lua with a parameterless constructor, a type lookup and
 * read/write access to its static Instance member, with UIStaticGrid passed as RegisterLib's last
 * argument.
 */
namespace Lua.AutoWrap
{
	public class UIBagItemStaticGridWrap
	{
		public UIBagItemStaticGridWrap()
		{
		}

		public static void Register(System.IntPtr L)
		{
			Lua.LuaMethod[] regs = new Lua.LuaMethod[]
			{
				new Lua.LuaMethod("New", New),
				new Lua.LuaMethod("GetClassType", GetClassType),

			};

			Lua.LuaField[] fields = new Lua.LuaField[]
			{
				new Lua.LuaField("Instance", get_Instance, set_Instance),
			};

			LuaManager.RegisterLib(L, "Client.UI.UIBagItemStaticGrid", typeof(global::Client.UI.UIBagItemStaticGrid), regs, fields, typeof(global::Client.UI.UIStaticGrid));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int New(System.IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

		
			// Only New() with no arguments builds a grid; any other argument count reaches the
			// error.
			if (count == 0)
			{
				global::Client.UI.UIBagItemStaticGrid obj = new global::Client.UI.UIBagItemStaticGrid();
				LuaManager.Push(L, obj);
				return 1;
			}
		
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.UI.UIBagItemStaticGrid.New" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(global::Client.UI.UIBagItemStaticGrid));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int get_Instance(System.IntPtr L)
		{
			// Instance is static, so the getter ignores the stack and pushes exactly one value.
			LuaManager.Push(L, global::Client.UI.UIBagItemStaticGrid.Instance);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int set_Instance(System.IntPtr L)
		{
			// The new Instance is read from slot 3 and cast, so an assignment from Lua replaces
			// the shared static seen by C# code as well.
			global::Client.UI.UIBagItemStaticGrid.Instance = (global::Client.UI.UIBagItemStaticGrid)LuaManager.GetNetObject(L, 3);
			return 0;
		}

	}
}
