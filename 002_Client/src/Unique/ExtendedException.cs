using System;

namespace Unique
{
	public static class ExtendedException
	{
		/// <summary>
		/// The full text of the exception for the log: type, message, inner exceptions and stack.
		/// </summary>
		public static string ToStringEx(this Exception ex)
		{
			return ex.ToString();
		}
	}
}
