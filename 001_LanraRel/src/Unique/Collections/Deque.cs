/*
 * A ring buffer of objects: items sit at _head, _head+1 and onward, modulo the array length.
 * PopFront only moves _head and PopBack only shrinks _count, while PushBack grows the array when
 * it is full; every read goes through the same modulo mapping.
 */
using System;
using System.Collections;

namespace Unique.Collections
{
	/// <summary>
	/// 双端队列：环形数组，两端压入弹出都是O(1)，也可按下标访问。
	/// </summary>
	public class Deque : IEnumerable
	{
		public void PushBack(object item)
		{
			// Runs first because in a full array the slot computed next is the front item.
			_EnsureCapacity();
			_items[(_head + _count) % _items.Length] = item;
			++_count;
		}

		public object PopFront()
		{
			if( _count == 0 )
			{
				throw new InvalidOperationException( "Deque is empty" );
			}

			var item = _items[_head];
			// Nulls the slot so the array holds no reference to a removed item.
			_items[_head] = null;
			_head = (_head + 1) % _items.Length;
			--_count;
			return item;
		}

		public object PopBack()
		{
			if( _count == 0 )
			{
				throw new InvalidOperationException( "Deque is empty" );
			}

			var tail = (_head + _count - 1) % _items.Length;
			var item = _items[tail];
			_items[tail] = null;
			--_count;
			return item;
		}

		public object Front()
		{
			if( _count == 0 )
			{
				throw new InvalidOperationException( "Deque is empty" );
			}

			return _items[_head];
		}

		public void RemoveAt(int index)
		{
			if( index < 0 || index >= _count )
			{
				throw new ArgumentOutOfRangeException( "index" );
			}

			// Shifts each later item one step toward the front, so the cost grows with the number
			// of items after index.
			for( var i = index; i < _count - 1; ++i )
			{
				_items[(_head + i) % _items.Length] = _items[(_head + i + 1) % _items.Length];
			}

			_items[(_head + _count - 1) % _items.Length] = null;
			--_count;
		}

		public void Clear()
		{
			Array.Clear( _items, 0, _items.Length );
			_head = 0;
			_count = 0;
		}

		public object this[int index]
		{
			get
			{
				if( index < 0 || index >= _count )
				{
					throw new ArgumentOutOfRangeException( "index" );
				}

				return _items[(_head + index) % _items.Length];
			}
		}

		public int Count
		{
			get { return _count; }
		}

		public IEnumerator GetEnumerator()
		{
			for( var i = 0; i < _count; ++i )
			{
				yield return _items[(_head + i) % _items.Length];
			}
		}

		private void _EnsureCapacity()
		{
			if( _count < _items.Length )
			{
				return;
			}

			// Empty grows to 8, then doubles. The copy unwraps the items so the front lands at
			// slot 0; for example, length 8 with head 6 and count 8 becomes length 16 with head 0.
			var items = new object[_items.Length == 0 ? 8 : _items.Length * 2];
			for( var i = 0; i < _count; ++i )
			{
				items[i] = _items[(_head + i) % _items.Length];
			}

			_items = items;
			_head = 0;
		}

		private object[] _items = new object[0];
		private int _head;
		private int _count;
	}
}
