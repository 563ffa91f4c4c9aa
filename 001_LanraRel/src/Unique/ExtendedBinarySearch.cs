using System;
using System.Collections.Generic;

namespace Unique
{
	/// <summary>
	/// Binary search over a list sorted by a key taken from each item.
	/// </summary>
	public static class ExtendedBinarySearch
	{
		/// <summary>
		/// The index of an item whose key equals key, or, when none does, the bitwise complement
		/// of the index where such an item would be inserted (as Array.BinarySearch).
		/// </summary>
		public static int BinarySearchEx<T, TKey>(IList<T> list, TKey key, Func<T, TKey> keyOf)
		{
			Comparer<TKey> comparer = Comparer<TKey>.Default;
			int low = 0;
			int high = list.Count - 1;
			while (low <= high)
			{
				int middle = low + ((high - low) >> 1);
				int order = comparer.Compare(keyOf(list[middle]), key);
				if (order == 0)
				{
					return middle;
				}
				if (order < 0)
				{
					low = middle + 1;
				}
				else
				{
					high = middle - 1;
				}
			}
			return ~low;
		}
	}
}
