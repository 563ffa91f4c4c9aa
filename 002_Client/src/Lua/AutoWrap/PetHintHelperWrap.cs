/*
 * Exposes the static helpers of Client.PetHintHelper to Lua under Client.PetHintHelper. Register
 * supplies a constructor, a type accessor and twelve forwarding callbacks, plus an empty field
 * array, so no properties are readable from Lua. The forwarders call static methods, so no object
 * sits in slot 1. Methods without parameters require exactly zero arguments, and those taking a
 * Client.SinglePetInfo require exactly one. Results return as Lua numbers for int-returning
 * methods and as Lua booleans otherwise.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class PetHintHelperWrap
	{
		public PetHintHelperWrap() { }
		public static void Register( System.IntPtr L)
		{
			// Names starting with an underscore are registered as they stand, so Lua calls them as
			// Client.PetHintHelper._ShowEquipHint().
			var arrayLuaMethod = new Lua.LuaMethod[] {
				new Lua.LuaMethod("New",New),
				new Lua.LuaMethod("GetClassType",GetClassType),
				new Lua.LuaMethod("_ShowEquipHint",_ShowEquipHint),
				new Lua.LuaMethod("_ShowEquipPieceHint",_ShowEquipPieceHint),
				new Lua.LuaMethod("ShowCanSummonHint",ShowCanSummonHint),
				new Lua.LuaMethod("ShowEquipArrowHint",ShowEquipArrowHint),
				new Lua.LuaMethod("ShowEquipNewHint",ShowEquipNewHint),
				new Lua.LuaMethod("ShowSpellHint",ShowSpellHint),
				new Lua.LuaMethod("ShowTotalEquipHint",ShowTotalEquipHint),
				new Lua.LuaMethod("ShowTotalIconHint",ShowTotalIconHint),
				new Lua.LuaMethod("ShowUpConstellationHint",ShowUpConstellationHint),
				new Lua.LuaMethod("ShowUpGradationHint",ShowUpGradationHint),
				new Lua.LuaMethod("ShowUpLevelHint",ShowUpLevelHint),
				new Lua.LuaMethod("ShowUpStarHint",ShowUpStarHint),
			};
			var arrayLuaField = new Lua.LuaField[] {
			};
			LuaManager.RegisterLib(L, "Client.PetHintHelper", typeof(Client.PetHintHelper), arrayLuaMethod, arrayLuaField, typeof(System.Object));
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			// New builds an instance, but none of the forwarded methods need one, because each
			// calls the static member directly.
			if (count == 0)
			{
				
				Client.PetHintHelper o = new Client.PetHintHelper();
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.PetHintHelper.New" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			// Pushes the managed Type object rather than an instance, for Lua code that needs the
			// type itself.
			Lua.LuaManager.Push(L, typeof(Client.PetHintHelper));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _ShowEquipHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			// The target is static, so dot syntax is required. A colon call on an instance would
			// put that instance on the stack, make the count 1 and raise the argument error below.
			if (count == 0)
			{
				int o = Client.PetHintHelper._ShowEquipHint();
				// The int result is pushed as a Lua number, and returning 1 makes it the call's
				// single result.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper._ShowEquipHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int _ShowEquipPieceHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 0)
			{
				// Same zero-argument pattern as _ShowEquipHint, and the int result also arrives in
				// Lua as a number.
				int o = Client.PetHintHelper._ShowEquipPieceHint();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper._ShowEquipPieceHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowCanSummonHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 1)
			{
				// Slot 1 holds the pet info itself, not a helper object. A non-null value of
				// another type makes the cast throw InvalidCastException rather than raising a Lua
				// argument error.
				Client.SinglePetInfo arg0 = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				bool o = Client.PetHintHelper.ShowCanSummonHint(arg0);
				// The bool result is pushed as a Lua boolean, so Lua receives true or false.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowCanSummonHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowEquipArrowHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 0)
			{
				// Takes no arguments, and a colon call fails the count check because it adds the
				// instance as an argument.
				bool o = Client.PetHintHelper.ShowEquipArrowHint();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowEquipArrowHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowEquipNewHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 0)
			{
				// Same zero-argument pattern, and the bool result arrives in Lua as true or false.
				bool o = Client.PetHintHelper.ShowEquipNewHint();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowEquipNewHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowSpellHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 0)
			{
				// Same zero-argument pattern, and the bool result arrives in Lua as true or false.
				bool o = Client.PetHintHelper.ShowSpellHint();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowSpellHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowTotalEquipHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 0)
			{
				// Returns an int, so unlike the boolean helpers Lua receives a number here.
				int o = Client.PetHintHelper.ShowTotalEquipHint();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowTotalEquipHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowTotalIconHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 0)
			{
				// Same as ShowTotalEquipHint: a zero-argument call whose int result Lua sees as a
				// number.
				int o = Client.PetHintHelper.ShowTotalIconHint();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowTotalIconHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowUpConstellationHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 0)
			{
				// Zero-argument boolean helper, and the result is pushed with lua_pushboolean.
				bool o = Client.PetHintHelper.ShowUpConstellationHint();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowUpConstellationHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowUpGradationHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 1)
			{
				// Exactly one argument, the pet info, is read from slot 1. Any other count raises
				// the argument error below.
				Client.SinglePetInfo arg0 = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				bool o = Client.PetHintHelper.ShowUpGradationHint(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowUpGradationHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowUpLevelHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 1)
			{
				// Same one-argument pattern as ShowUpGradationHint. The pet info comes from slot 1
				// and a boolean is returned.
				Client.SinglePetInfo arg0 = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				bool o = Client.PetHintHelper.ShowUpLevelHint(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowUpLevelHint" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ShowUpStarHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop( L );
			
			if (count == 1)
			{
				// Same one-argument pattern. The pet info comes from slot 1, and a count other
				// than 1 raises the error below.
				Client.SinglePetInfo arg0 = (Client.SinglePetInfo)Lua.LuaManager.GetNetObject(L, 1);
				bool o = Client.PetHintHelper.ShowUpStarHint(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetHintHelper.ShowUpStarHint" + count);
			return 0;
		}
		
	}
}
