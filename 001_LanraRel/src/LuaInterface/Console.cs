namespace LuaInterface
{
	using System.IO;

	/// <summary>
	/// Output of the Lua runtime: lines to standard output, errors and warnings to standard error.
	/// </summary>
	public static class Console
	{
		public static TextWriter Error
		{
			get { return System.Console.Error; }
		}

		public static TextWriter Warning
		{
			get { return System.Console.Error; }
		}

		public static void WriteLine(string text)
		{
			System.Console.WriteLine(text);
		}
	}
}
