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
	}
}
