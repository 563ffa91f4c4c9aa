namespace LuaInterface
{
	/// <summary>
	/// Output of the Lua runtime, written through the in-house console's channels.
	/// </summary>
	public static class Console
	{
		public static global::Console.Channel Error
		{
			get { return global::Console.Error; }
		}

		public static global::Console.Channel Warning
		{
			get { return global::Console.Warning; }
		}

		public static void WriteLine(string text)
		{
			global::Console.WriteLine(text);
		}

		public static void WriteLine(string format, params object[] args)
		{
			global::Console.WriteLine(format, args);
		}
	}
}
