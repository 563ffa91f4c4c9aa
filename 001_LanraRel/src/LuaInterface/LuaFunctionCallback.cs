/*
 * Same signature as LuaCSFunction: the Lua state pointer in, an int out.
 */
using System;
namespace LuaInterface
{
	public delegate int LuaFunctionCallback(IntPtr luaState);
}
