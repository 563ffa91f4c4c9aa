/*
 * Registers the four FCMatchType names with Lua as fixed integers, New = 0 through GuildMatch = 3,
 * with no callbacks.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class FCMatchTypeWrap
	{
		public FCMatchTypeWrap()
		{
		}
		public static void Register(IntPtr L)
		{
			LuaEnum[] enums = new LuaEnum[]{
				new LuaEnum("New", 0),
				new LuaEnum("BattleMatch", 1),
				new LuaEnum("Pk", 2),
				new LuaEnum("GuildMatch", 3)};
			LuaManager.RegisterLib(L, "Client.StageUnits.FCMatchType", enums);
		}
	}
}
