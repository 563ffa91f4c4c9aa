/*
 * Thread status codes from LUA_YIELD as 1 to LUA_ERRERR as 5; a status of 0 means success in Lua.
 */
namespace LuaInterface
{
	public enum LuaThreadStatus
	{
		LUA_YIELD = 1,
		LUA_ERRRUN,
		LUA_ERRSYNTAX,
		LUA_ERRMEM,
		LUA_ERRERR
	}
}
