using System;
using System.Collections.Generic;

namespace Unique
{
	/// <summary>
	/// 对象池：Spawn取出缓存或新建，Recycle放回。autoIncrease为false时最多缓存initSize个，多余的丢弃。
	/// </summary>
	public class Pool<T> : IPool where T : class
	{
		public Pool(Func<T> creator, int initSize, bool autoIncrease = true)
		{
			_creator = creator;
			_capacity = Math.Max(0, initSize);
			_autoIncrease = autoIncrease;
			_items = new Stack<T>(_capacity);
		}

		/// <summary>
		/// A cached item, or a new one from the creator.
		/// </summary>
		public T Spawn()
		{
			T item = null;
			if (!TryGetCache(ref item))
			{
				if (null == _creator)
				{
					throw new InvalidOperationException("Pool has no creator and no cached item");
				}

				item = _creator();
				++_spawnCount;
			}

			return item;
		}

		/// <summary>
		/// Takes a cached item when there is one; item is left as it was otherwise.
		/// </summary>
		public bool TryGetCache(ref T item)
		{
			if (_items.Count == 0)
			{
				return false;
			}

			item = _items.Pop();
			++_spawnCount;
			return true;
		}

		/// <summary>
		/// Puts item back; an IPoolItem hears OnPreRecycle first. Null is ignored.
		/// </summary>
		public void Recycle(T item)
		{
			if (null == item)
			{
				return;
			}

			var poolItem = item as IPoolItem;
			if (null != poolItem)
			{
				poolItem.OnPreRecycle();
			}

			if (_spawnCount > 0)
			{
				--_spawnCount;
			}

			if (_autoIncrease || _items.Count < _capacity)
			{
				_items.Push(item);
			}
		}

		public void Clear()
		{
			_items.Clear();
		}

		/// <summary>
		/// Items waiting in the pool.
		/// </summary>
		public int Count
		{
			get { return _items.Count; }
		}

		/// <summary>
		/// Items handed out and not yet recycled.
		/// </summary>
		public int SpawnCount
		{
			get { return _spawnCount; }
		}

		IPoolItem IPool.SpawnItem()
		{
			return Spawn() as IPoolItem;
		}

		public void RecycleItem(IPoolItem item)
		{
			Recycle(item as T);
		}

		private readonly Func<T> _creator;
		private readonly int _capacity;
		private readonly bool _autoIncrease;
		private readonly Stack<T> _items;
		private int _spawnCount;
	}
}
