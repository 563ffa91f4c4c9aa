/*
 * Registers the five FishingSubState names with Lua under Client.Character.FishingSubState as
 * fixed integers, New = 0 through Picking = 4, with no callbacks.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class FishingSubStateWrap
	{
		public FishingSubStateWrap()
		{
		}
		public static void Register(IntPtr L)
		{
			LuaEnum[] enums = new LuaEnum[]{
				new LuaEnum("New", 0),
				new LuaEnum("Casting", 1),
				new LuaEnum("Waiting", 2),
				new LuaEnum("Ready", 3),
				new LuaEnum("Picking", 4)};
			LuaManager.RegisterLib(L, "Client.Character.FishingSubState", enums);
		}
	}
}
