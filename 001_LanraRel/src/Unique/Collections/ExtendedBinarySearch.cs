using System;
using System.Collections.Generic;

namespace Unique.Collections
{
	public static class ExtendedBinarySearch
	{
		/// <summary>
		/// Binary search of list, sorted by keyGetter, for key: the index of a match, else the
		/// bitwise complement of where key would be inserted (as Array.BinarySearch).
		/// </summary>
		public static int BinarySearchEx<T, TKey>(IList<T> list, TKey key, Func<T, TKey> keyGetter)
		{
			if( null == list || null == keyGetter )
			{
				return ~0;
			}

			var comparer = Comparer<TKey>.Default;
			var lo = 0;
			var hi = list.Count - 1;
			while( lo <= hi )
			{
				var mid = lo + ((hi - lo) >> 1);
				var order = comparer.Compare( keyGetter( list[mid] ), key );
				if( order == 0 )
				{
					return mid;
				}

				if( order < 0 )
				{
					lo = mid + 1;
				}
				else
				{
					hi = mid - 1;
				}
			}

			return ~lo;
		}
	}
}
