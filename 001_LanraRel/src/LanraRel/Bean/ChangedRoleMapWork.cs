/*
 * Carries a change to a role's map items as three lists: positions of changed items, the MapItem
 * entries, and positions of removed items. There is no version field. Encoding uses the same
 * tagged layout as the other messages here: list fields with two-byte tags and a count, pIndex as
 * id 62, and a closing 0 byte.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	/*
	 * 642 已探索地图工作变化
mapItemsPos： mapItemsPos
removedItemsPos： removedItemsPos
mapItems： mapItems
	 */
	public class ChangedRoleMapWork : IBean
	{
		/// <summary>
		/// Returned by Type() only; it does not appear in the encoded body.
		/// </summary>
		public const int BEAN_TYPE = 642;
		public int pIndex;

		/*
		 * mapItemsPos
		 */
		public List<int> mapItemsPos;
		/*
		 * removedItemsPos
		 */
		public List<int> removedItemsPos;
		/*
		 * mapItems
		 */
		public List<MapItem> mapItems;

		/// <summary>
		/// Copies each collection into a new list; a null argument gives an empty list.
		/// </summary>
		public ChangedRoleMapWork(ICollection<int> mapItemsPos, ICollection<MapItem> mapItems, ICollection<int> removedItemsPos)
		{
			this.mapItemsPos = new List<int>();
			if (null != mapItemsPos) {
				this.mapItemsPos.AddRange(mapItemsPos);
			}
			this.mapItems = new List<MapItem>();
			if (null != mapItems) {
				this.mapItems.AddRange(mapItems);
			}
			this.removedItemsPos = new List<int>();
			if (null != removedItemsPos) {
				this.removedItemsPos.AddRange(removedItemsPos);
			}
		}

		public ChangedRoleMapWork()
		{
			mapItemsPos = new List<int>();
			mapItems = new List<MapItem>();
			removedItemsPos = new List<int>();
		}

		/// <summary>
		/// Empties the three lists in place; pIndex is kept.
		/// </summary>
		public void reset()
		{
			this.mapItemsPos.Clear();
			this.mapItems.Clear();
			this.removedItemsPos.Clear();
		}

		/// <summary>
		/// Refills the existing lists from b; null lists in b leave them empty, and pIndex is not
		/// copied.
		/// </summary>
		public void assign(ref ChangedRoleMapWork b)
		{
			this.mapItemsPos.Clear();
			if (null != b.mapItemsPos) {
				this.mapItemsPos.AddRange(b.mapItemsPos);
			}
			this.mapItems.Clear();
			if (null != b.mapItems) {
				this.mapItems.AddRange(b.mapItems);
			}
			this.removedItemsPos.Clear();
			if (null != b.removedItemsPos) {
				this.removedItemsPos.AddRange(b.removedItemsPos);
			}
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 1024 * 64;// 65536
		}

		public void init()
		{
			this.mapItemsPos = new List<int>();
			this.mapItems = new List<MapItem>();
			this.removedItemsPos = new List<int>();
		}

		public static ChangedRoleMapWork create()
		{
			ChangedRoleMapWork bean = new ChangedRoleMapWork();
			return bean;
		}

		/// <summary>
		/// The wire order is mapItemsPos (id 1), mapItems (id 2), removedItemsPos (id 3), which
		/// differs from the order the fields are declared in.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (null != this.mapItemsPos && this.mapItemsPos.Count > 0)
			{
				s.marshal2(1792).marshalUInt(this.mapItemsPos.Count);
				for (int i = 0; i < this.mapItemsPos.Count; ++i)
				{
					s.marshal(this.mapItemsPos[i]);
				}
			}
			if (null != this.mapItems && this.mapItems.Count > 0)
			{
				// Tag 2818 is read back as id 2 with type 3 and element type 2, the form used for
				// bean elements.
				s.marshal2(2818).marshalUInt(this.mapItems.Count);
				for (int i = 0; i < this.mapItems.Count; ++i)
				{
					s.marshal(this.mapItems[i]);
				}
			}
			if (null != this.removedItemsPos && this.removedItemsPos.Count > 0)
			{
				s.marshal2(3840).marshalUInt(this.removedItemsPos.Count);
				for (int i = 0; i < this.removedItemsPos.Count; ++i)
				{
					s.marshal(this.removedItemsPos[i]);
				}
			}
			// There is no id 4 here; a stream that carries one falls through to the default skip.
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}

			return s.marshal1(0);// end with 0
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// New lists for the decoded items; pIndex keeps its old value unless field 62 is
			// present.
			init();
			int _id;
			int _type;
			int _size_;
			for(;;)
			{
			var __head = s.unmarshalUInt1();
			_type = (__head & 0x03);
			_id = __head >> 2;

				switch (_id)
				{
				case 0:
					return s;
				case 1:
					this.mapItemsPos.Clear();
					if (_type != 3) {
						s.unmarshalSkipVar(_type);
						break;
					}
					_type = s.unmarshalUInt1();
					if ((_type >> 3) != 0) {
						s.unmarshalSkipVarSub(_type);
						break;
					}
					_type &= 0x07;
					_size_ = s.unmarshalUInt(); // 第一字节已经读取
					// The reservation is capped at 65536, but every counted element is still read.
					this.mapItemsPos.Capacity = (_size_ < 65536 ? _size_ : 65536);
					for (; _size_-- > 0; ) {
						this.mapItemsPos.Add(s.unmarshalIntKV(_type));
					}
					break;
				case 2:
					this.mapItems.Clear();
					if (_type != 3) {
						s.unmarshalSkipVar(_type);
						break;
					}
					_type = s.unmarshalUInt1();
					if ((_type >> 3) != 0) {
						s.unmarshalSkipVarSub(_type);
						break;
					}
					_type &= 0x07;
					_size_ = s.unmarshalUInt(); // 第一字节已经读取
					this.mapItems.Capacity = (_size_ < 65536 ? _size_ : 65536);
					for (; _size_-- > 0; ) {
						// MapItem.create() gives each decoded entry its own instance.
						this.mapItems.Add(s.unmarshalBeanKV(MapItem.create(), _type));
					}
					break;
				case 3:
					this.removedItemsPos.Clear();
					if (_type != 3) {
						s.unmarshalSkipVar(_type);
						break;
					}
					_type = s.unmarshalUInt1();
					if ((_type >> 3) != 0) {
						s.unmarshalSkipVarSub(_type);
						break;
					}
					_type &= 0x07;
					_size_ = s.unmarshalUInt(); // 第一字节已经读取
					this.removedItemsPos.Capacity = (_size_ < 65536 ? _size_ : 65536);
					for (; _size_-- > 0; ) {
						this.removedItemsPos.Add(s.unmarshalIntKV(_type));
					}
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_type);
					break;
				default:
					s.unmarshalSkipVar(_type);
					break;
				}
			}
		}
	}
}
