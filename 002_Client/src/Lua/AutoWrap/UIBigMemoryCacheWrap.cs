/*
 * Binds UIBigMemoryCache to Lua as "Unique.UIBigMemoryCache", with BigMemoryCacheBase as its base
 * type, and offers a no-argument constructor, the type object and a read-only Instance field.
 */
namespace Lua.AutoWrap
{
	using Lua;
	using LuaInterface;
	using System;
	using Unique;

	public class UIBigMemoryCacheWrap
	{
		public UIBigMemoryCacheWrap()
		{
			return;
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] lua = new LuaMethod[]
			{
				new LuaMethod("New", new LuaCSFunction(New)),
				new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
			};
			LuaField[] lua2 = new LuaField[]
			{
				new LuaField("Instance", new LuaCSFunction(get_Instance), null)
			};
			LuaManager.RegisterLib(L, "Unique.UIBigMemoryCache", typeof(UIBigMemoryCache), lua, lua2, typeof(BigMemoryCacheBase));
			return;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				UIBigMemoryCache uIBigMemoryCache = new UIBigMemoryCache();
				LuaManager.Push(L, uIBigMemoryCache);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Unique.UIBigMemoryCache.New" + num);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(UIBigMemoryCache));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Instance(IntPtr L)
		{
			// Reads the static Instance property and ignores the stack, so the getter gives the
			// same result whether or not an object is passed. Its null setter in Register makes
			// Instance read-only from Lua.
			LuaManager.Push(L, UIBigMemoryCache.Instance);
			return 1;
		}
	}
}
