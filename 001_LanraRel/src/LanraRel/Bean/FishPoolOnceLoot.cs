/*
 * Holds a list of DropItemInfo entries and converts it to and from an OctetsStream as tagged
 * fields, in the same way as FishPoolLootInfo. marshal writes the list only when it is non-empty,
 * then pIndex when it is non-zero, then a 0 terminator. unmarshal rebuilds the list and skips tags
 * it does not know.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class FishPoolOnceLoot : IBean
	{
		public const int BEAN_TYPE = 2147287079; // 0x7FFD0027

		public int pIndex;
		public List<DropItemInfo> items;

		public FishPoolOnceLoot(ICollection<DropItemInfo> _items_)
		{
			this.items = new List<DropItemInfo>();
			if (_items_ != null)
				this.items.AddRange(_items_);
		}

		public FishPoolOnceLoot()
		{
			this.items = new List<DropItemInfo>();
		}

		public void reset()
		{
			// Clears items in place, leaving pIndex as it is.
			items.Clear();
		}

		public void assign(ref FishPoolOnceLoot _b_)
		{
			// Only the element references are copied, so both beans share the DropItemInfo
			// objects; pIndex is not copied.
			this.items.Clear();
			if (_b_.items != null)
				this.items.AddRange(_b_.items);
		}

		public int Type()
		{
			return FishPoolOnceLoot.BEAN_TYPE;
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
			return pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 256;
		}

		public void init()
		{
			items = new List<DropItemInfo>();
			
		}
		public static LanraRel.Bean.FishPoolOnceLoot create()
		{
			LanraRel.Bean.FishPoolOnceLoot c_ = new FishPoolOnceLoot();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (this.items != null && this.items.Count > 0)
			{
				// 1794 is 0x0702: field 1 with list wire type 3, followed by sub-byte 2, the bean
				// element type. This matches case 1 in unmarshal.
				_os_.marshal2(1794).marshalUInt(this.items.Count);
				for (int i_ = 0; i_ < items.Count; i_++)
				{
					_os_.marshal(this.items[i_]);
				}
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init gives items a new list and leaves pIndex alone, so a stream without field 62
			// keeps the previous pIndex.
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				case 0: //结束符
					return _os_;
				case 1: //items
					// A second items tag in one stream replaces the entries read for the first.
					this.items.Clear();
					if (_t_ != 3)
						_os_.unmarshalSkipVar(_t_);
					else
					{
						_t_ = _os_.unmarshalUInt1();
						if ((_t_ >> 3) != 0)
							_os_.unmarshalSkipVarSub(_t_);
						else
						{
							_t_ &= 7;
							int _i_ = _os_.unmarshalUInt();
							// A count above 65536 only limits the initial capacity; all _i_
							// entries are still read.
							items.Capacity = _i_ < 65536 ? _i_ : 65536;
							for (; _i_ > 0; _i_--)
								items.Add(
_os_.unmarshalBeanKV(LanraRel.Bean.DropItemInfo.create(), _t_)
								);
						}
					}
					break;
				case 62: //pIndex
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				default: //property没有包含的数据，根据wire type做skip处理
					_os_.unmarshalSkipVar(_t_);
					break;
				}
			}

		}
	}
}
