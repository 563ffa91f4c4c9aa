/*
 * Garbage collector commands numbered 0 to 7, in the order of Lua's lua_gc options.
 */
namespace LuaInterface
{
	public enum LuaGCOptions
	{
		LUA_GCSTOP,
		LUA_GCRESTART,
		LUA_GCCOLLECT,
		LUA_GCCOUNT,
		LUA_GCCOUNTB,
		LUA_GCSTEP,
		LUA_GCSETPAUSE,
		LUA_GCSETSTEPMUL
	}
}
