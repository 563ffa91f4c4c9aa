/*
 * Delegate type that turns the Lua stack value at stackPos into an object.
 */
using System;
namespace LuaInterface
{
	internal delegate object ExtractValue(IntPtr luaState, int stackPos);
}
