using System;
using System.Collections.Generic;

namespace Unique
{
	public static class ExtendedBinarySearch
	{
		/// <summary>
		/// Searches a list sorted by the key that extractKey reads from each item. Like
		/// Array.BinarySearch, it returns the index of a match, or the bitwise complement of the
		/// index where key would be inserted.
		/// </summary>
		public static int BinarySearchEx<T, TKey>(IList<T> list, TKey key, Func<T, TKey> extractKey)
		{
			Comparer<TKey> comparer = Comparer<TKey>.Default;
			int low = 0;
			int high = list.Count - 1;
			while (low <= high)
			{
				int mid = low + ((high - low) >> 1);
				int order = comparer.Compare(extractKey(list[mid]), key);
				if (order == 0)
				{
					return mid;
				}
				if (order < 0)
				{
					low = mid + 1;
				}
				else
				{
					high = mid - 1;
				}
			}
			return ~low;
		}
	}
}
