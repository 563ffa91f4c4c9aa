namespace LuaInterface
{
	using System;

	/// <summary>
	/// An error raised by or for Lua; luaL_error throws it from C# functions that Lua calls.
	/// </summary>
	public class LuaException : Exception
	{
		public LuaException(string message) : base(message)
		{
		}

		public LuaException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
