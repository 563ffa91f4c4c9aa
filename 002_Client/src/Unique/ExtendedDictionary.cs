using System.Collections.Generic;

namespace Unique
{
	public static class ExtendedDictionary
	{
		/// <summary>
		/// The value for key, or default when the dictionary is null or lacks the key.
		/// </summary>
		public static TValue GetEx<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key)
		{
			TValue value;
			if (null != dictionary && null != key && dictionary.TryGetValue(key, out value))
			{
				return value;
			}
			return default(TValue);
		}

		/// <summary>
		/// The value for key, or defaultValue when the dictionary is null or lacks the key.
		/// </summary>
		public static TValue GetEx<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
		{
			TValue value;
			if (null != dictionary && null != key && dictionary.TryGetValue(key, out value))
			{
				return value;
			}
			return defaultValue;
		}

		/// <summary>
		/// Adds the value under key and returns it.
		/// </summary>
		public static TValue AddEx<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
		{
			dictionary.Add(key, value);
			return value;
		}

		/// <summary>
		/// Copies every entry of other in; an existing key takes the value of other.
		/// </summary>
		public static void AddRangeEx<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, Dictionary<TKey, TValue> other)
		{
			if (null == dictionary || null == other)
			{
				return;
			}
			foreach (var pair in other)
			{
				dictionary[pair.Key] = pair.Value;
			}
		}
	}
}
