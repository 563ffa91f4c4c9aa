/*
 * Exposes static members of Client.GameLootUtility to Lua in the same way. Register hands seven
 * name/callback pairs to LuaManager.RegisterLib under Client.GameLootUtility, with no fields. Each
 * forwarding callback checks the argument count, converts stack values, calls the matching
 * GameLootUtility method and pushes its result. The int[] and List<int> results go back through
 * LuaManager.Push. IteratePickedItems wraps a Lua function in a C# delegate so GameLootUtility can
 * call back into Lua.
 */
using System;
using Lua;
using LuaInterface;
using Unique.Loot;

namespace Lua.AutoWrap
{
	public class GameLootUtilityWrap
	{
		public GameLootUtilityWrap()
		{
			ObfuscationRuntime.Bootstrap.Initialize();
		}

		public static void Register(IntPtr L)
		{
			// The size 7 must match the initializer count, or the code will not compile.
			global::Lua.LuaMethod[] reg = new global::Lua.LuaMethod[7]
			{
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(157220), New),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(157230), GetClassType),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(391964), GetAllPickedLoot),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(392000), GetFirstCompletedLootItems),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(392056), GetItemsByDropID),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(392092), HasSecretRoom),
				new global::Lua.LuaMethod(ObfuscatedStrings.StringTable.Get(392122), IteratePickedItems)
			};
			global::Lua.LuaField[] fields = new global::Lua.LuaField[0];
			global::Lua.LuaManager.RegisterLib(L, "Client.GameLootUtility", typeof(global::Client.GameLootUtility), reg, fields, typeof(object));
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// This always raises an error, so Lua cannot create GameLootUtility instances.
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(392162));
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			global::Lua.LuaManager.Push(L, typeof(global::Client.GameLootUtility));
			return 1;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int GetAllPickedLoot(IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				// The int array is handed to LuaManager.Push as one object, and the single result
				// is reported by returning 1.
				int[] o = global::Client.GameLootUtility.GetAllPickedLoot();
				global::Lua.LuaManager.Push(L, o);
				return 1;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(392296) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int GetFirstCompletedLootItems(IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				global::System.Collections.Generic.List<int> o = global::Client.GameLootUtility.GetFirstCompletedLootItems();
				global::Lua.LuaManager.Push(L, o);
				return 1;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(392438) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int GetItemsByDropID(IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The Lua number is truncated toward zero, so 12.8 is looked up as drop id 12.
				int variant = (int)global::Lua.LuaManager.GetNumber(L, 1);
				global::System.Collections.Generic.List<int> o = global::Client.GameLootUtility.GetItemsByDropID(variant);
				global::Lua.LuaManager.Push(L, o);
				return 1;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(392600) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int HasSecretRoom(IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				bool b = global::Client.GameLootUtility.HasSecretRoom();
				global::LuaInterface.LuaDLL.lua_pushboolean(L, b);
				return 1;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(392742) + num);
			return 0;
		}

		[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
		private static int IteratePickedItems(IntPtr L)
		{
			int num = global::LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// Slot 1 is read as a Lua function reference, which may be null.
				global::LuaInterface.LuaFunction luaFunction = global::Lua.LuaManager.GetFunction(L, 1);
				// A null function becomes a null delegate, so GameLootUtility receives null rather
				// than a wrapper around nothing.
				global::Client.GameLootUtility.IteratePickedItems((luaFunction == null) ? null : delegate(LootData p0)
				{
					// The closure keeps luaFunction and forwards each LootData it receives to Lua.
					// This happens whenever GameLootUtility invokes the delegate, and that can
					// include after this callback has already returned 0.
					luaFunction.CallAction(p0);
				});
				return 0;
			}
			global::LuaInterface.LuaDLL.luaL_error(L, ObfuscatedStrings.StringTable.Get(392878) + num);
			return 0;
		}
	}
}
