/*
 * Extends SortedTable with version-checked snapshots of its values. GetSnapshot copies into a
 * caller-held Snapshot only when the table's version differs from the one the snapshot recorded.
 * It reuses the snapshot's array while its length still equals the table's capacity.
 */
using System;

namespace Unique.Collections
{
	/// <summary>
	/// 客户端用的快照(Snapshot)表。
	/// 1.服务器高速更新。
	/// 2.客户端查询频率较低的情况。
	/// </summary>
	/// <typeparam name="TKey"></typeparam>
	/// <typeparam name="TValue"></typeparam>
	public class ClientTable<TKey, TValue> : SortedTable<TKey, TValue>
	{
		/// <summary>
		/// 快照数据结构(已经排序）
		/// </summary>
		public struct Snapshot
		{
			internal TValue[] _values;
			internal int _size;
			internal int _version;
			
			public TValue this[int index]
			{
				get { return _values[index]; }
			}
			
			public int Count
			{
				get { return _size; }
			}
		}
		
		public ClientTable(int capacity) : base( capacity ) { }
		
		public ClientTable(System.Collections.Generic.IComparer<TKey> comparer) : base( comparer ) { }
		
		public void GetSnapshot(ref Snapshot snapshot)
		{
			if( snapshot._version != _version )
			{
				var capacity = _capacity;
				var values = snapshot._values;
				if( null == values || values.Length != capacity )
				{
					values = new TValue[capacity];
					snapshot._values = values;
				}
				
				
				// Only the first _size values are copied, so slots past Count may keep values from
				// earlier copies.
				Array.Copy( _values, 0, values, 0, _size );
				snapshot._version = _version;
				snapshot._size = _size;
			}
		}
	}
}
