/*
 * Internal static Initialize whose body is empty, so calling it has no effect.
 */
using Obfuscation;

namespace Obfuscation
{
	internal class RuntimeInitializer
	{
		private static bool initialized;

		internal static void Initialize()
		{
		}
	}
}
