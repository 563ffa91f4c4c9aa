/*
 * Registers four name/value pairs, 0 through 3, as a Lua enum library named Client.PetDutyEnum so
 * Lua scripts can read them by name.
 */
using System;
using Lua;
namespace Lua.AutoWrap
{
	public class PetDutyEnumWrap
	{
		public PetDutyEnumWrap() { }
		public static void Register( System.IntPtr L)
		{
			var arrayLuaEnum = new Lua.LuaEnum[] {
				new Lua.LuaEnum( "EnumNone", 0 ),
				new Lua.LuaEnum( "EnumPos", 1 ),
				new Lua.LuaEnum( "EnumNeg", 2 ),
				new Lua.LuaEnum( "EnumFish", 3 ),
			};
			Lua.LuaManager.RegisterLib( L,"Client.PetDutyEnum", arrayLuaEnum );
		}
	}
}
