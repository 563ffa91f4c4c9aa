/*
 * Makes the static members of GameAudioUtility callable from Lua as Client.GameAudioUtility. Every
 * bridge method follows one pattern. It checks the argument count with lua_gettop, converts each
 * stack slot to the C# parameter type, and calls the static method. It then returns the number of
 * values pushed back, which is zero for all but New and GetClassType. A wrong count raises a Lua
 * error naming the method with the count appended. New builds a fresh instance when called with no
 * arguments.
 */
using System;
using Lua;
using LuaInterface;
using Client;

namespace Lua.AutoWrap
{
	public class GameAudioUtilityWrap
	{
		public GameAudioUtilityWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("ControlBackgroundMusic", ControlBackgroundMusic),
				new LuaMethod("OnStageStateChanged", OnStageStateChanged),
				new LuaMethod("OnStageWin", OnStageWin),
				new LuaMethod("PlayAlwaysBackgroundMusic", PlayAlwaysBackgroundMusic),
				new LuaMethod("PlayBackgroundMusic", PlayBackgroundMusic),
			};
			// The type exposes no fields to Lua, so this array is empty.
			LuaField[] fields = new LuaField[]
			{
			};

			LuaManager.RegisterLib(L, "Client.GameAudioUtility", typeof(GameAudioUtility), regs, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument constructor is bridged; any arguments make it raise an error.
			if (count == 0)
			{
				GameAudioUtility obj = new GameAudioUtility();
				LuaManager.Push(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.GameAudioUtility.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(GameAudioUtility));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int ControlBackgroundMusic(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Static methods take their first argument at position 1, since no instance
				// occupies the stack.
				bool arg0 = LuaManager.GetBoolean(L, 1);
				GameAudioUtility.ControlBackgroundMusic(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameAudioUtility.ControlBackgroundMusic" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int OnStageStateChanged(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				bool arg0 = LuaManager.GetBoolean(L, 1);
				GameAudioUtility.OnStageStateChanged(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameAudioUtility.OnStageStateChanged" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int OnStageWin(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The number is cast to int before the enum cast, so 2.7 becomes 2 and selects the
				// StageResultType member with value 2. A C# enum cast does not check that the
				// value names a defined member.
				StageResultType arg0 = (StageResultType)(int)LuaManager.GetNumber(L, 1);
				GameAudioUtility.OnStageWin(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameAudioUtility.OnStageWin" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int PlayAlwaysBackgroundMusic(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The number from GetNumber is narrowed to Single for the call.
				var arg0 = (Single)LuaManager.GetNumber(L, 1);
				GameAudioUtility.PlayAlwaysBackgroundMusic(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameAudioUtility.PlayAlwaysBackgroundMusic" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int PlayBackgroundMusic(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Exactly four arguments are expected: a string followed by three booleans, read in
			// order from positions 1 to 4.
			if (count == 4)
			{
				string arg0 = LuaManager.GetString(L, 1);
				bool arg1 = LuaManager.GetBoolean(L, 2);
				bool arg2 = LuaManager.GetBoolean(L, 3);
				bool arg3 = LuaManager.GetBoolean(L, 4);
				GameAudioUtility.PlayBackgroundMusic(arg0, arg1, arg2, arg3);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameAudioUtility.PlayBackgroundMusic" + count);
			return 0;
		}
	}
}
