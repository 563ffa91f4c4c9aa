namespace LuaInterface
{
	/// <summary>
	/// Lua 5.1 pseudo-indices, and the metamethod names the wrappers register methods under.
	/// </summary>
	public static class LuaIndexes
	{
		public const int LUA_REGISTRYINDEX = -10000;
		public const int LUA_GLOBALSINDEX = -10002;

		public const string __call = "__call";
		public const string __getType = "__getType";
		public const string __tostring = "__tostring";
	}
}
