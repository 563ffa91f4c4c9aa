/*
 * Exposes Client.PlayerPetResonanceCPHelper to Lua, mostly its static calculations. Register maps
 * eleven Lua-visible names to callbacks, registers no fields, and passes both arrays to
 * LuaManager.RegisterLib under the class's full name. Apart from New and GetClassType, each
 * callback checks for an exact argument count and reads numbers as Int32 and PlayerInfo values as
 * objects, starting at slot 1. It then calls the matching static method and pushes the Int32
 * result back as a Lua number. A wrong count raises a Lua error that names the method and the
 * count received.
 */
namespace Lua.AutoWrap
{
	using System;
	using LuaInterface;
	using Lua;
	using Unique;
	using UnityEngine;
	using Client;


	public class PlayerPetResonanceCPHelperWrap
	{ 
		public PlayerPetResonanceCPHelperWrap()
		{
		}


		public static void Register(System.IntPtr L) {
			LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", New),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("GetAllPetsEchoCp", GetAllPetsEchoCp),
			new LuaMethod("GetAllPetsEchoCpByPlayerInfo", GetAllPetsEchoCpByPlayerInfo),
			new LuaMethod("GetAllPetsOriginCp", GetAllPetsOriginCp),
			new LuaMethod("GetAllPetsOriginCpByPlayerInfo", GetAllPetsOriginCpByPlayerInfo),
			new LuaMethod("GetPetResonanceCp", GetPetResonanceCp),
			new LuaMethod("GetPlayerEchoCp", GetPlayerEchoCp),
			new LuaMethod("GetPlayerEchoCpByPlayerInfo", GetPlayerEchoCpByPlayerInfo),
			new LuaMethod("GetPlayerOriginCp", GetPlayerOriginCp),
			new LuaMethod("GetPlayerOriginCpByPlayerInfo", GetPlayerOriginCpByPlayerInfo),
			};

			// The array is empty, so the class exposes no fields or properties to Lua.
			LuaField[] fields = new LuaField[]{
			};

			LuaManager.RegisterLib(L, "Client.PlayerPetResonanceCPHelper", typeof(Client.PlayerPetResonanceCPHelper), regs, fields, typeof(System.Object));
		}

		/// <summary>
		/// Unlike the player manager, this class can be built from Lua, but only with no arguments;
		/// any argument makes the call fail.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Client.PlayerPetResonanceCPHelper o = new Client.PlayerPetResonanceCPHelper();
				LuaManager.Push(L,o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.New, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(System.IntPtr L)
		{
			// Pushes the Type object rather than an instance, so scripts can pass or compare the
			// class itself.
			LuaManager.Push(L, typeof(Client.PlayerPetResonanceCPHelper));
			return 1;
		}

		/// <summary>
		/// The wrapped methods are static, so no object sits in slot 1. A colon call on the class
		/// table would push that table as an extra value and fail the count check, so scripts must
		/// use a dot call.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetAllPetsEchoCp(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The fraction of the Lua number is dropped, so 2.5 is read as 2.
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
				System.Int32 o = Client.PlayerPetResonanceCPHelper.GetAllPetsEchoCp(arg0);
				// The Int32 result is widened to a Lua number without losing precision.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.GetAllPetsEchoCp, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetAllPetsEchoCpByPlayerInfo(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// Slot 1 must hold a PlayerInfo object; the cast throws if it holds another type.
				Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
				System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 o = Client.PlayerPetResonanceCPHelper.GetAllPetsEchoCpByPlayerInfo(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.GetAllPetsEchoCpByPlayerInfo, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetAllPetsOriginCp(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The wrapped method takes no arguments, so the stack must be empty.
			if (count == 0)
			{
				System.Int32 o = Client.PlayerPetResonanceCPHelper.GetAllPetsOriginCp();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.GetAllPetsOriginCp, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetAllPetsOriginCpByPlayerInfo(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
				System.Int32 o = Client.PlayerPetResonanceCPHelper.GetAllPetsOriginCpByPlayerInfo(arg0);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.GetAllPetsOriginCpByPlayerInfo, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetPetResonanceCp(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// Uses the same layout as the PlayerInfo-based echo calls: the PlayerInfo first,
				// then an integer.
				Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
				System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 o = Client.PlayerPetResonanceCPHelper.GetPetResonanceCp(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.GetPetResonanceCp, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetPlayerEchoCp(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
				System.Int32 o = Client.PlayerPetResonanceCPHelper.GetPlayerEchoCp(arg0);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.GetPlayerEchoCp, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetPlayerEchoCpByPlayerInfo(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
				System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Int32 o = Client.PlayerPetResonanceCPHelper.GetPlayerEchoCpByPlayerInfo(arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.GetPlayerEchoCpByPlayerInfo, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetPlayerOriginCp(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Like GetAllPetsOriginCp, this zero-argument call reads nothing from the stack.
			if (count == 0)
			{
				System.Int32 o = Client.PlayerPetResonanceCPHelper.GetPlayerOriginCp();
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.GetPlayerOriginCp, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetPlayerOriginCpByPlayerInfo(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// This is the PlayerInfo counterpart of GetPlayerOriginCp, with the info object as
				// the only argument.
				Client.PlayerInfo arg0 = (Client.PlayerInfo)LuaManager.GetNetObject(L, 1);
				System.Int32 o = Client.PlayerPetResonanceCPHelper.GetPlayerOriginCpByPlayerInfo(arg0);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else{
				// The message carries the count received, so a call with two values reports
				// argNum:2.
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetResonanceCPHelper.GetPlayerOriginCpByPlayerInfo, argNum:"+count);
				return 0;
			}
		}

	}
}
