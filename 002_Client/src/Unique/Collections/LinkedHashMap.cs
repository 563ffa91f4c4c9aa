using System.Collections.Generic;

namespace Unique.Collections
{
	/// <summary>
	/// A map whose keys enumerate in the order they were first added.
	/// </summary>
	public class LinkedHashMap<TKey, TValue>
	{
		private readonly Dictionary<TKey, TValue> _values;
		private readonly List<TKey> _keys;

		public LinkedHashMap(int capacity)
		{
			_values = new Dictionary<TKey, TValue>(capacity);
			_keys = new List<TKey>(capacity);
		}

		/// <summary>
		/// Throws ArgumentException when the key is already there.
		/// </summary>
		public void Add(TKey key, TValue value)
		{
			_values.Add(key, value);
			_keys.Add(key);
		}

		public IList<TKey> Keys
		{
			get { return _keys; }
		}

		/// <summary>
		/// Leaves value unchanged and returns false when the key is not there.
		/// </summary>
		public bool TryGetValue(TKey key, ref TValue value)
		{
			TValue found;
			if (_values.TryGetValue(key, out found))
			{
				value = found;
				return true;
			}
			return false;
		}
	}
}
