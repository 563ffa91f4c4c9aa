using System;

namespace Unique
{
	/// <summary>
	/// Null-safe array helpers: a null array is empty.
	/// </summary>
	public static class ExtendedArray
	{
		public static void ForEachEx<T>(this T[] array, Action<T> action)
		{
			if (null == array || null == action)
			{
				return;
			}
			for (int i = 0; i < array.Length; i++)
			{
				action(array[i]);
			}
		}

		public static bool IsNullOrEmptyEx<T>(this T[] array)
		{
			return null == array || 0 == array.Length;
		}

		/// <summary>
		/// Sets every element back to its default value; the length stays.
		/// </summary>
		public static void ClearEx<T>(this T[] array)
		{
			if (null != array)
			{
				Array.Clear(array, 0, array.Length);
			}
		}
	}
}
