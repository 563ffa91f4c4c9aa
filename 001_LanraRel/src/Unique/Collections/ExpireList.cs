/*
 * Holds objects for a fixed delay and then drops them, oldest first. Add stamps each item with
 * os.time plus the delay and appends it to a deque, starting a coroutine if none is running. The
 * coroutine ticks every frame until the list is empty. At most once per second a tick pops every
 * front item whose time has passed. Item wrappers are pooled in a static deque shared by all
 * lists.
 */
using System;
using System.Collections;
using System.Text;

namespace Unique.Collections
{
	/// <summary>
	/// 定时删除的列表（会在固定的时间后将物体自动删除）
	/// </summary>
	public class ExpireList
	{
		public ExpireList(float delayedExpireTime)
		{
			_delayedExpireTime = Math.Max( 0, delayedExpireTime );
		}
		
		
		/// <summary>
		/// 添加一个延时删除的对象
		/// </summary>
		public void Add(object target)
		{
			if( null == target )
			{
				return;
			}
			
			var item = _SpawnExpireItem( target, _delayedExpireTime );
			
			_expireItems.PushBack( item );
			if( !_isCoroutineRunning )
			{
				CoroutineManager.StartCoroutine( _CoTick() );
			}
		}
		
		/// <summary>
		/// 移除指定索引上的对象
		/// </summary>
		public void RemoveAt(int index)
		{
			if( index >= 0 && index < _expireItems.Count )
			{
				var item = _expireItems[index] as ExpireItem;
				// The wrapper goes back to the shared pool before removal, so any list may reuse
				// it.
				_RecycleExpireItem( item );
				_expireItems.RemoveAt( index );
			}
		}
		
		public object this[int index]
		{
			get
			{
				var count_ = _expireItems.Count;
				if( index >= 0 && index < count_ )
				{
					var item = _expireItems[index] as ExpireItem;
					return item.target;
				}
				return null;
			}
		}
		
		private IEnumerator _CoTick()
		{
			_isCoroutineRunning = true;
			
			while( _expireItems.Count > 0 )
			{
				_Tick();
				
				yield return null;
			}
			
			// Clearing the flag once the list empties lets the next Add start a fresh coroutine.
			_isCoroutineRunning = false;
		}
		
		private void _Tick()
		{
			if( os.time > _nextCheckExpireTime && _expireItems.Count > 0 )
			{
				// Checks are throttled to once a second: a check at time 10.2 defers the next
				// until time passes 11.2, so an item can outlive its delay by about a second.
				_nextCheckExpireTime = os.time + 1;
				
				while( _expireItems.Count > 0 )
				{
					var item = _expireItems.Front() as ExpireItem;
					// Every item gets the same delay, so while os.time does not go back, the items
					// behind this one expire no earlier and the scan can stop here.
					if( os.time < item.expireTime )
					{
						break;
					}
					
					_RecycleExpireItem( item );
					_expireItems.PopFront();
				}
			}
		}
		
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder( "[ExpireList]" );
			sb.Append( "_expireItems=[" );
			sb.Append( "Count=" );
			sb.Append( _expireItems.Count.ToString() );
			sb.AppendLine();
			sb.Append( ExtendedString.JoinEx( "\n\n", _expireItems ) );
			sb.Append( "]" );
			
			return sb.ToString();
		}
		
		public int Count
		{
			get{ return _expireItems.Count; }
		}
		
		private float _nextCheckExpireTime;
		private float _delayedExpireTime;
		private readonly Deque _expireItems = new Deque();
		
		private bool _isCoroutineRunning;
		/// <summary>
		/// Pool of recycled ExpireItem wrappers, static so every list draws from and returns to it.
		/// </summary>
		private static readonly Deque _cachedItems = new Deque();
		
		class ExpireItem
		{
			public float expireTime;
			public object target;
			
			public override string ToString()
			{
				return string.Format( "expireTime={0}, target={1}", expireTime.ToString( "f2" ), target ); 
			}
		}
		
		/// <summary>
		/// Reuses a pooled wrapper when one is available, otherwise allocates one; expiry is fixed
		/// here, e.g. time 5.0 with delay 3 expires at 8.0.
		/// </summary>
		private static ExpireItem _SpawnExpireItem(object target, float delayedExpireTime)
		{
			ExpireItem item;
			
			if( _cachedItems.Count > 0 )
			{
				item = _cachedItems.PopBack() as ExpireItem;
			}
			else
			{
				item = new ExpireItem();
			}
			
			item.target = target;
			item.expireTime = os.time + delayedExpireTime;
			
			return item;
		}
		
		private static void _RecycleExpireItem(ExpireItem item)
		{
			if( null != item )
			{
				_cachedItems.PushBack( item );
			}
		}
	}
}
