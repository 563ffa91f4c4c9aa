/*
 * Exposes a constructor and the static members of Client.PlayerPetResonanceHelper to Lua scripts.
 * Register builds a table of method callbacks and a table of field getters, then passes both to
 * LuaManager.RegisterLib under the library name "Client.PlayerPetResonanceHelper". Register must
 * run on a state before any Lua code calls into that table. Most callbacks check the exact
 * argument count on the stack of L, forward the call to the helper, push one result and return 1.
 * GetClassType and the field getters skip the count check.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class PlayerPetResonanceHelperWrap
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Lua.AutoWrap.PlayerPetResonanceHelperWrap"/> class.
		/// </summary>
		public PlayerPetResonanceHelperWrap()
		{
		}

		/// <summary>
		/// Registers for lua code.
		/// </summary>
		public static void Register(IntPtr L)
		{
			// Each entry maps the name that Lua scripts call to one of the private callbacks
			// below, so renaming a string here breaks those scripts.
			LuaMethod[] methods = 
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetHostPlayerPetResonanceLevel", GetHostPlayerPetResonanceLevel),
				new LuaMethod("GetPlayerPetResonance", GetPlayerPetResonance),
				new LuaMethod("GetPlayerPetResonanceById", GetPlayerPetResonanceById),
				new LuaMethod("GetPlayerPetResonanceLevel", GetPlayerPetResonanceLevel),
				new LuaMethod("GetPlayerPetResonanceStatTemplateByPet", GetPlayerPetResonanceStatTemplateByPet),
				new LuaMethod("GetPlayerPetResonanceStatTemplateByPlayer", GetPlayerPetResonanceStatTemplateByPlayer),
			};
			
			// Every field pairs a getter with a null setter, so Lua can read the two limits but
			// has no setter registered for them.
			LuaField[] fields = 
			{
				new LuaField("ResonanceLevelMax", get_ResonanceLevelMax, null),
				new LuaField("ResonanceLevelMin", get_ResonanceLevelMin, null),
			};
			
			LuaManager.RegisterLib(L, "Client.PlayerPetResonanceHelper", typeof(Client.PlayerPetResonanceHelper), methods, fields, typeof(object));
		}

		/// <summary>
		/// This attribute lets native Lua code call the static method back under Mono AOT, and
		/// every registered callback here carries it.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// lua_gettop returns the number of values on the stack, which on entry equals the
			// number of arguments Lua passed.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Client.PlayerPetResonanceHelper obj = new Client.PlayerPetResonanceHelper();
				LuaManager.Push(L, obj);
				// The return value tells Lua how many results were pushed, which here is only the
				// new object.
				return 1;
			}
			else
			{
				// The count is appended with no separator, so a call with 2 arguments makes the
				// message end in "New2".
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonance.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			// This pushes the System.Type object instead of an instance and ignores any arguments
			// on the stack.
			LuaManager.Push(L, typeof(Client.PlayerPetResonanceHelper));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetHostPlayerPetResonanceLevel(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				int obj = Client.PlayerPetResonanceHelper.GetHostPlayerPetResonanceLevel();		
				// The int result goes back to Lua as a plain Lua number.
				LuaDLL.lua_pushnumber(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceHelper.GetHostPlayerPetResonanceLevel" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetPlayerPetResonance(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// Lua numbers arrive as doubles, and the cast to Int64 truncates toward zero, so
				// 7.9 becomes 7.
				System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 1);
				Metadata.PlayerPetResonance obj = Client.PlayerPetResonanceHelper.GetPlayerPetResonance(arg0);		
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceHelper.GetPlayerPetResonance" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetPlayerPetResonanceById(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The cast to Int32 also truncates toward zero, so -2.5 becomes -2.
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
				Metadata.PlayerPetResonance obj = Client.PlayerPetResonanceHelper.GetPlayerPetResonanceById(arg0);		
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceHelper.GetPlayerPetResonanceById" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetPlayerPetResonanceLevel(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
				int obj = Client.PlayerPetResonanceHelper.GetPlayerPetResonanceLevel(arg0);		
				LuaDLL.lua_pushnumber(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceHelper.GetPlayerPetResonanceLevel" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetPlayerPetResonanceStatTemplateByPet(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The conversion truncates the same way as in GetPlayerPetResonance, and the ByPet
				// and ByPlayer wrappers differ only in which helper method receives the Int64.
				System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 1);
				Metadata.PlayerPetResonanceStatTemplate obj = Client.PlayerPetResonanceHelper.GetPlayerPetResonanceStatTemplateByPet(arg0);		
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceHelper.GetPlayerPetResonanceStatTemplateByPet" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetPlayerPetResonanceStatTemplateByPlayer(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 1);
				Metadata.PlayerPetResonanceStatTemplate obj = Client.PlayerPetResonanceHelper.GetPlayerPetResonanceStatTemplateByPlayer(arg0);		
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceHelper.GetPlayerPetResonanceStatTemplateByPlayer" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_ResonanceLevelMax(IntPtr L)
		{
			// This getter is listed in the fields table, takes no arguments and ignores anything
			// else on the stack.
			LuaManager.Push(L, Client.PlayerPetResonanceHelper.ResonanceLevelMax);
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_ResonanceLevelMin(IntPtr L)
		{
			// This works like get_ResonanceLevelMax, pushing the helper's ResonanceLevelMin as the
			// single result.
			LuaManager.Push(L, Client.PlayerPetResonanceHelper.ResonanceLevelMin);
			return 1;
		}
	}
}
