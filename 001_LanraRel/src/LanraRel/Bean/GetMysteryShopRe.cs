/*
 * Reply of type 219 with a list of shop items as field 1, a returned diamond count as field 2 and
 * a list of records as field 3. Both constructors and init allocate both lists. Each list is
 * written as a container of beans: a two-byte tag, an element count, then each element. unmarshal
 * rebuilds every element through its type's create().
 */
using System;
using System.Collections.Generic;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetMysteryShopRe : IBean
	{
		public const int BEAN_TYPE = 219;

		public int pIndex;
		public List<MysteryShopItem> items;
		public int returnDiamondCount;
		public List<ClientMysteryRecord> records;

		public GetMysteryShopRe(ICollection<MysteryShopItem> items, int returnDiamondCount, ICollection<ClientMysteryRecord> records)
		{
			this.items = new List<MysteryShopItem>();
			// The caller's collections are copied into new lists, and a null collection gives an
			// empty list.
			if (items != null) this.items.AddRange(items);
			this.returnDiamondCount = returnDiamondCount;
			this.records = new List<ClientMysteryRecord>();
			if (records != null) this.records.AddRange(records);
		}
		public GetMysteryShopRe()
		{
			items = new List<MysteryShopItem>();
			records = new List<ClientMysteryRecord>();
		}
		public void reset()
		{
			items.Clear();
			returnDiamondCount = 0;
			records.Clear();
		}
		public void assign(ref GetMysteryShopRe b)
		{
			items.Clear();
			if (b.items != null) items.AddRange(b.items);
			returnDiamondCount = b.returnDiamondCount;
			records.Clear();
			if (b.records != null) records.AddRange(b.records);
		}
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 256; }
		public void init()
		{
			items = new List<MysteryShopItem>();
			records = new List<ClientMysteryRecord>();
		}
		public static GetMysteryShopRe create()
		{
			GetMysteryShopRe b = new GetMysteryShopRe();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (items != null && items.Count > 0)
			{
				// 1794 is 0x0702: field 1 with wire type 3 and element type 2. The records list
				// below uses 3842, which is 0x0F02: field 3 with the same element type.
				_os_.marshal2(1794).marshalUInt(items.Count);
				for (int i = 0; i < items.Count; ++i)
				{
					_os_.marshal(items[i]);
				}
			}
			if (returnDiamondCount != 0)
			{
				// 8 is field 2 << 2 with wire type 0, and case 2 reads it back.
				_os_.marshal1(8).marshal(returnDiamondCount);
			}
			if (records != null && records.Count > 0)
			{
				_os_.marshal2(3842).marshalUInt(records.Count);
				for (int i = 0; i < records.Count; ++i)
				{
					_os_.marshal(records[i]);
				}
			}
			if (pIndex != 0) { _os_.marshal1(248).marshal(pIndex); }
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			for (;;)
			{
				int _k_ = _os_.unmarshalUInt1();
				int _t_ = _k_ & 3;
				switch (_k_ >> 2)
				{
					case 0:
						return _os_;
					case 1:
						{
							items.Clear();
							if (_t_ != 3)
							{
								_os_.unmarshalSkipVar(_t_);
								break;
							}
							_t_ = _os_.unmarshalUInt1();
							if ((_t_ >> 3) != 0)
							{
								_os_.unmarshalSkipVarSub(_t_);
								break;
							}
							_t_ &= 0x07;
							int _n_ = _os_.unmarshalUInt();
							// The count is capped for preallocation only. A count of 70000
							// reserves 65536 slots, and the loop still reads all 70000 elements.
							items.Capacity = _n_ < 1<<16 ? _n_ : 1<<16;
							for (; _n_ > 0; --_n_)
							{
								items.Add(_os_.unmarshalBeanKV(MysteryShopItem.create(), _t_));
							}
							break;
						}
					case 2: { returnDiamondCount = _os_.unmarshalInt(_t_); break; }
					case 3:
						{
							records.Clear();
							// Records sent with any wire type other than 3 are skipped, and the
							// list stays empty, the same rule field 1 follows.
							if (_t_ != 3)
							{
								_os_.unmarshalSkipVar(_t_);
								break;
							}
							_t_ = _os_.unmarshalUInt1();
							if ((_t_ >> 3) != 0)
							{
								_os_.unmarshalSkipVarSub(_t_);
								break;
							}
							// The low three bits of the second byte give the element type passed
							// to unmarshalBeanKV.
							_t_ &= 0x07;
							int _n_ = _os_.unmarshalUInt();
							records.Capacity = _n_ < 1<<16 ? _n_ : 1<<16;
							for (; _n_ > 0; --_n_)
							{
								records.Add(_os_.unmarshalBeanKV(ClientMysteryRecord.create(), _t_));
							}
							break;
						}
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
