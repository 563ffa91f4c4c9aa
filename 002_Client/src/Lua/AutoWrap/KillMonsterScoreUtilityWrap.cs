/*
 * Exposes the static GetTotalKillScore of Client.KillMonsterScoreUtility to Lua, registered with
 * System.Object as its base. The library cannot be instantiated: New always raises a Lua error,
 * and GetClassType only pushes the type object.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	/// <summary>
	/// Binds Client.KillMonsterScoreUtility for scripts: the total score of the monsters killed.
	/// </summary>
	public class KillMonsterScoreUtilityWrap
	{
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetTotalKillScore", GetTotalKillScore),
			};
			// No fields are registered, so scripts reach the score only through the method.
			LuaField[] fields = new LuaField[]
			{
			};
			LuaManager.RegisterLib(L, "Client.KillMonsterScoreUtility", typeof(Client.KillMonsterScoreUtility), methods, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			LuaDLL.luaL_error(L, "No constructor for Client.KillMonsterScoreUtility class!");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.KillMonsterScoreUtility));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTotalKillScore(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The call must pass no arguments; any other count raises an error with the count
			// appended to the message.
			if (count == 0)
			{
				LuaManager.Push(L, Client.KillMonsterScoreUtility.GetTotalKillScore());
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.KillMonsterScoreUtility.GetTotalKillScore" + count);
				return 0;
			}
		}
	}
}
