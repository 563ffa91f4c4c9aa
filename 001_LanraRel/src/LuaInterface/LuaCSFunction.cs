/*
 * C# callback shape for Lua: takes the state pointer and returns the number of results, as Lua C
 * functions do.
 */
using System;
namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr luaState);
}
