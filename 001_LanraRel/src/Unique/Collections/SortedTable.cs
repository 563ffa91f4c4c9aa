/*
 * Keeps entries in two parallel arrays sorted by key under the comparer. _IndexOfKey
 * binary-searches them and returns either the index or the complement of the insertion point,
 * which Add and the setter pass to _Insert, while Remove shifts the tail back. Every change bumps
 * _version; the enumerators and KeyList record it and throw when it moves. KeyList and ValueList
 * are views over the same arrays, not copies.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Unique.Collections
{
	/// <summary>
	/// 按键排序的表：键和值放在两个平行数组里，查找用二分，值可以按下标连续访问。
	/// </summary>
	public class SortedTable<TKey, TValue>
	{
		public SortedTable() : this( 0, null ) { }

		public SortedTable(int capacity) : this( capacity, null ) { }

		public SortedTable(IComparer<TKey> comparer) : this( 0, comparer ) { }

		public SortedTable(int capacity, IComparer<TKey> comparer)
		{
			if( capacity < 0 )
			{
				throw new ArgumentOutOfRangeException( "capacity" );
			}

			// A null comparer falls back to the default ordering of TKey.
			_comparer = comparer ?? Comparer<TKey>.Default;
			_keys = new TKey[capacity];
			_values = new TValue[capacity];
			_capacity = capacity;
		}

		/// <summary>
		/// Throws when the key is already present.
		/// </summary>
		public void Add(TKey key, TValue value)
		{
			var index = _IndexOfKey( key );
			if( index >= 0 )
			{
				throw new ArgumentException( "An item with the same key has already been added. key=" + key );
			}

			// ~index undoes the complement: with keys [2,5,9] and key 7 the search gives -3, so 7
			// goes in at 2 and 9 moves to 3.
			_Insert( ~index, key, value );
		}

		public bool Remove(TKey key)
		{
			var index = _IndexOfKey( key );
			if( index < 0 )
			{
				return false;
			}

			// Shrinking first makes _size - index the count of entries after the removed one; size
			// 4 with index 1 copies 2 entries down.
			--_size;
			if( index < _size )
			{
				Array.Copy( _keys, index + 1, _keys, index, _size - index );
				Array.Copy( _values, index + 1, _values, index, _size - index );
			}

			// Clears the vacated last slot so it keeps no reference.
			_keys[_size] = default(TKey);
			_values[_size] = default(TValue);
			++_version;
			return true;
		}

		public void Clear()
		{
			if( _size > 0 )
			{
				Array.Clear( _keys, 0, _size );
				Array.Clear( _values, 0, _size );
				_size = 0;
			}

			// Bumped even when the table is already empty, so open enumerators fail after any
			// Clear.
			++_version;
		}

		public bool ContainsKey(TKey key)
		{
			return _IndexOfKey( key ) >= 0;
		}

		public bool TryGetValue(TKey key, out TValue value)
		{
			var index = _IndexOfKey( key );
			if( index >= 0 )
			{
				value = _values[index];
				return true;
			}

			value = default(TValue);
			return false;
		}

		/// <summary>
		/// Setting an absent key adds it; reading an absent key throws.
		/// </summary>
		public TValue this[TKey key]
		{
			get
			{
				var index = _IndexOfKey( key );
				if( index < 0 )
				{
					throw new KeyNotFoundException( "key=" + key );
				}

				return _values[index];
			}

			set
			{
				var index = _IndexOfKey( key );
				if( index >= 0 )
				{
					_values[index] = value;
					// Replacing a value also counts as a change for running enumerators.
					++_version;
				}
				else
				{
					_Insert( ~index, key, value );
				}
			}
		}

		public int Count
		{
			get { return _size; }
		}

		public KeyList Keys
		{
			get { return new KeyList( this ); }
		}

		public ValueList Values
		{
			get { return new ValueList( this ); }
		}

		public Enumerator GetEnumerator()
		{
			return new Enumerator( this );
		}

		private int _IndexOfKey(TKey key)
		{
			// A null key throws here, so ContainsKey, TryGetValue, Add, Remove and the indexer all
			// reject null.
			if( null == key )
			{
				throw new ArgumentNullException( "key" );
			}

			var lo = 0;
			var hi = _size - 1;
			while( lo <= hi )
			{
				// The midpoint is lo plus half the gap, so lo + hi cannot overflow.
				var mid = lo + ((hi - lo) >> 1);
				var order = _comparer.Compare( _keys[mid], key );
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

			// lo is where key would go; its complement is negative for every lo of 0 or more, so
			// callers test the sign.
			return ~lo;
		}

		private void _Insert(int index, TKey key, TValue value)
		{
			if( _size == _capacity )
			{
				// Capacity goes from 0 to 4, then doubles: 4, 8, 16.
				var capacity = _capacity == 0 ? 4 : _capacity * 2;
				var keys = new TKey[capacity];
				var values = new TValue[capacity];
				Array.Copy( _keys, keys, _size );
				Array.Copy( _values, values, _size );
				_keys = keys;
				_values = values;
				_capacity = capacity;
			}

			if( index < _size )
			{
				// Moves the entries from index onward up one slot to open a gap; Array.Copy
				// handles the overlap.
				Array.Copy( _keys, index, _keys, index + 1, _size - index );
				Array.Copy( _values, index, _values, index + 1, _size - index );
			}

			_keys[index] = key;
			_values[index] = value;
			++_size;
			++_version;
		}

		private void _CheckVersion(int version)
		{
			if( version != _version )
			{
				throw new InvalidOperationException( "SortedTable was modified during enumeration." );
			}
		}

		public struct Enumerator
		{
			internal Enumerator(SortedTable<TKey, TValue> table)
			{
				_table = table;
				_version = table._version;
				_index = -1;
			}

			public bool MoveNext()
			{
				// The check comes before advancing, so a change made while the caller holds the
				// last Current is caught on the next MoveNext.
				_table._CheckVersion( _version );
				return ++_index < _table._size;
			}

			public KeyValuePair<TKey, TValue> Current
			{
				get { return new KeyValuePair<TKey, TValue>( _table._keys[_index], _table._values[_index] ); }
			}

			/// <summary>
			/// Starts again before the first entry.
			/// </summary>
			public void Reset()
			{
				_version = _table._version;
				_index = -1;
			}

			private readonly SortedTable<TKey, TValue> _table;
			private int _version;
			private int _index;
		}

		/// <summary>
		/// The keys in order, read through the table, so later changes show.
		/// </summary>
		public struct KeyList : IEnumerable<TKey>
		{
			internal KeyList(SortedTable<TKey, TValue> table)
			{
				_table = table;
			}

			public int Count
			{
				get { return _table._size; }
			}

			public IEnumerator<TKey> GetEnumerator()
			{
				// Read when the first MoveNext runs the iterator body, not when GetEnumerator is
				// called.
				var version = _table._version;
				for( var i = 0; i < _table._size; ++i )
				{
					_table._CheckVersion( version );
					yield return _table._keys[i];
				}
			}

			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}

			private readonly SortedTable<TKey, TValue> _table;
		}

		/// <summary>
		/// The values in key order, indexable, read through the table.
		/// </summary>
		public struct ValueList
		{
			internal ValueList(SortedTable<TKey, TValue> table)
			{
				_table = table;
			}

			public int Count
			{
				get { return _table._size; }
			}

			public TValue this[int index]
			{
				get
				{
					// Checked against _size rather than the array length, since slots past _size
					// hold defaults.
					if( index < 0 || index >= _table._size )
					{
						throw new ArgumentOutOfRangeException( "index" );
					}

					return _table._values[index];
				}
			}

			public ValueEnumerator GetEnumerator()
			{
				return new ValueEnumerator( _table );
			}

			/// <summary>
			/// Calls action on each value in key order.
			/// </summary>
			public void ForEach(Action<TValue> action)
			{
				// Goes through ValueEnumerator, so if action changes the table the next step
				// throws.
				var e = GetEnumerator();
				while( e.MoveNext() )
				{
					action( e.Current );
				}
			}

			private readonly SortedTable<TKey, TValue> _table;
		}

		public struct ValueEnumerator
		{
			internal ValueEnumerator(SortedTable<TKey, TValue> table)
			{
				_table = table;
				_version = table._version;
				_index = -1;
			}

			public bool MoveNext()
			{
				_table._CheckVersion( _version );
				return ++_index < _table._size;
			}

			public TValue Current
			{
				get { return _table._values[_index]; }
			}

			private readonly SortedTable<TKey, TValue> _table;
			private readonly int _version;
			private int _index;
		}

		private readonly IComparer<TKey> _comparer;
		private TKey[] _keys;
		/// <summary>
		/// Derived tables can reach the values, size, version and capacity; the keys stay private.
		/// </summary>
		protected TValue[] _values;
		protected int _size;
		protected int _version;
		protected int _capacity;
	}

	public static class ExtendedSortedTable
	{
		/// <summary>
		/// The value for key, or default when the table is null or lacks the key.
		/// </summary>
		public static TValue GetEx<TKey, TValue>(this SortedTable<TKey, TValue> table, TKey key)
		{
			TValue value;
			// Testing key here keeps a null key from reaching _IndexOfKey, which would throw.
			if( null != table && null != key && table.TryGetValue( key, out value ) )
			{
				return value;
			}

			return default(TValue);
		}
	}
}
