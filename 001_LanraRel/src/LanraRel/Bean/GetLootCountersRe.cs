/*
 * Reply of type 590 giving an item id with its used and total counts as fields 1 to 3. marshal and
 * unmarshal mirror each other through tags 4, 8 and 12.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetLootCountersRe : IBean
	{
		public const int BEAN_TYPE = 590;

		public int pIndex;
		public int itemId;
		public int usedCount;
		public int totalCount;

		public GetLootCountersRe(int itemId, int usedCount, int totalCount)
		{
			this.itemId = itemId;
			this.usedCount = usedCount;
			this.totalCount = totalCount;
		}
		public GetLootCountersRe()
		{
		}
		public void reset()
		{
			itemId = 0;
			usedCount = 0;
			totalCount = 0;
		}
		/// <summary>
		/// Copies the three counts from b, which is passed by ref but only read. pIndex is not
		/// copied here, and reset does not clear it either.
		/// </summary>
		public void assign(ref GetLootCountersRe b)
		{
			itemId = b.itemId;
			usedCount = b.usedCount;
			totalCount = b.totalCount;
		}
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 2048; }
		public void init()
		{
		}
		public static GetLootCountersRe create()
		{
			GetLootCountersRe b = new GetLootCountersRe();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (itemId != 0)
			{
				_os_.marshal1(4).marshal(itemId);
			}
			if (usedCount != 0)
			{
				_os_.marshal1(8).marshal(usedCount);
			}
			if (totalCount != 0)
			{
				_os_.marshal1(12).marshal(totalCount);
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
					case 1: { itemId = _os_.unmarshalInt(_t_); break; }
					// Case 2 is tag 8 shifted right by 2. unmarshalInt receives the wire type
					// taken from the key's low two bits.
					case 2: { usedCount = _os_.unmarshalInt(_t_); break; }
					case 3: { totalCount = _os_.unmarshalInt(_t_); break; }
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
