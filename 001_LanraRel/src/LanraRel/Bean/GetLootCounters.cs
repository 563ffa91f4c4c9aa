/*
 * Request of type 589 carrying one item id as field 1 of the tagged format. It also carries
 * pIndex, which every bean here sends as field 62.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetLootCounters : IBean
	{
		public const int BEAN_TYPE = 589;

		public int pIndex;
		public int itemId;

		public GetLootCounters(int itemId)
		{
			this.itemId = itemId;
		}
		public GetLootCounters()
		{
		}
		public void reset()
		{
			itemId = 0;
		}
		public void assign(ref GetLootCounters b)
		{
			itemId = b.itemId;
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
		public static GetLootCounters create()
		{
			GetLootCounters b = new GetLootCounters();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (itemId != 0)
			{
				// Written only when nonzero. A reader that receives no tag 4 does not assign
				// itemId.
				_os_.marshal1(4).marshal(itemId);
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
					// A zero key byte is the terminator that marshal writes last, and it ends the
					// read.
					case 0:
						return _os_;
					case 1: { itemId = _os_.unmarshalInt(_t_); break; }
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
