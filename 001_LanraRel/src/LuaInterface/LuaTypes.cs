/*
 * Lua type tags declared out of order; the values are -1 and 0 to 8, matching lua.h.
 */
namespace LuaInterface
{
	public enum LuaTypes
	{
		LUA_TNONE = -1,
		LUA_TNIL,
		LUA_TNUMBER = 3,
		LUA_TSTRING,
		LUA_TBOOLEAN = 1,
		LUA_TTABLE = 5,
		LUA_TFUNCTION,
		LUA_TUSERDATA,
		LUA_TTHREAD,
		LUA_TLIGHTUSERDATA = 2
	}
}
