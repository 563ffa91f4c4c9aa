using System.Collections.Generic;

namespace Unique
{
	/// <summary>
	/// Collection helpers for lists and arrays alike.
	/// </summary>
	public static class ExtendedCollection
	{
		public static bool EmptyEx<T>(this ICollection<T> collection)
		{
			return 0 == collection.Count;
		}
	}
}
