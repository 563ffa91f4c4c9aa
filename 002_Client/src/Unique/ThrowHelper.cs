using System;

namespace Unique
{
	/// <summary>
	/// Throws the framework exceptions with the caller's message.
	/// </summary>
	public static class ThrowHelper
	{
		public static void ThrowArgumentNullException(string message)
		{
			throw new ArgumentNullException(null, message);
		}
	}
}
