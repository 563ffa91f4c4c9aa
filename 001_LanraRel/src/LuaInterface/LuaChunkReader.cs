/*
 * Chunk reader delegate: returns the next piece of the chunk and sets its size by reference.
 */
using System;
namespace LuaInterface
{
	public delegate string LuaChunkReader(IntPtr luaState, ref ReaderInfo data, ref uint size);
}
