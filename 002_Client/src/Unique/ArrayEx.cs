/*
 * Extension helpers for arrays that return an index, or -1 when no element matches or the array is
 * empty.
 */
using System;

namespace Unique
{
	public static class ArrayEx
	{
		public static int Find(this int[] list, int key)
		{
			for (int i = 0; i < list.Length; i++)
			{
				if (list[i] == key)
					return i;
			}
			return -1;
		}

		public static int Find<T>(this T[] list, Predicate<T> predicate)
		{
			for (int i = 0; i < list.Length; i++)
			{
				if (predicate(list[i]))
					return i;
			}
			return -1;
		}

		/// <summary>
		/// On ties the first maximum wins: {3, 7, 7} gives 1.
		/// </summary>
		public static int GetMaxElementIndex<T>(this T[] list) where T : IComparable<T>
		{
			if (list.Length <= 0)
				return -1;

			int maxIndex = 0;
			T maxValue = list[0];
			for (int i = 1; i < list.Length; i++)
			{
				if (list[i].CompareTo(maxValue) > 0)
				{
					maxValue = list[i];
					maxIndex = i;
				}
			}
			return maxIndex;
		}
	}
}
