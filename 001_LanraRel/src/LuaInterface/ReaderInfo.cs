/*
 * State for a chunk reader: the chunk text and whether it has been consumed.
 */
namespace LuaInterface
{
	public struct ReaderInfo
	{
		public string chunkData;
		public bool finished;
	}
}
