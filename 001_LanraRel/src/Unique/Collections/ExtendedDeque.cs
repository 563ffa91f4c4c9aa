/*
 * Pops a deque's back item, or returns null for a null or empty deque.
 */
namespace Unique.Collections
{
	public static class ExtendedDeque
	{
		public static object PopBackEx(this Deque deque)
		{
			if( null != deque && deque.Count > 0 )
			{
				return deque.PopBack();
			}
			
			return null;
		}
	}
}
