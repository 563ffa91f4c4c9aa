/*
 * Defines Current (-1), the default event ID and fallback state type.
 */
namespace Unique
{
	public class AIStateType
	{
		public const int Current = -1;
	}
}
